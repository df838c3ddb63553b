/*
 * Holds the parameters of a back-order report as a CSLA business object: filters, grouping,
 * sorting, title and description, and which of 33 numbered columns to show. The object is not
 * stored directly; it is stored through a SavedReportSettings record. UpdateReportSettings copies
 * the title, description, manual flag, auto-save, landscape and full-options values into the
 * record's own fields and puts the other settings into an XML string built by ToXml. Loading
 * reverses this: UpdateFromSavedReportSettings checks the report type, copies the record's
 * metadata back into fields, and hands the XML to SavedReportSettingsDeserializer. The data-portal
 * methods run fetch, insert, update and delete through these two conversions and turn any failure
 * into a ServerReturnedException or a parsed SQL error. The constructor applies fixed defaults,
 * then attaches an optional PropertyChanged handler, then runs validation; OnDeserialized attaches
 * the handler again on copies made by serialization.
 */
#region ~ Using ...

using System;
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using System.Text;
using System.Collections.Generic;
using Csla;
using Csla.Validation;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {
	#endregion // Using ...

	/// <summary>
	/// GenReportBackOrderParam is the generated base class for ReportBackOrderParam business object.
	/// </summary>
	[Serializable()]
	public class GenReportBackOrderParam : RenrenexBusinessBase<ReportBackOrderParam> , Renrenex.Rapid.Base.IReportParam
	{
        #region ~ Business Properties and Methods ...

		#region General - Business Properties and Methods

        #region SavedReportSettingsId

		/// <summary>
		/// Key of the SavedReportSettings record this object maps to. It is 0 until
		/// UpdateMetadataFromSavedReportSettings copies it from a fetched, inserted or updated
		/// record. DataPortal_UpdateBody uses it to reload the stored record, DataPortal_DeleteSelf
		/// uses it to delete it, and GetIdValue returns it.
		/// </summary>
		protected int _SavedReportSettingsId = 0;
		/// <summary>
		/// Gets SavedReportSettingsId (id).
		/// </summary>
		/// <value>The SavedReportSettingsId.</value>
        [System.ComponentModel.DataObjectField(true, true)]
		public virtual int SavedReportSettingsId
		{
			// Callers can only read this value. DataObjectField(true, true) tells data-binding
			// tools that the value is a primary key and an identity column. The only place in this
			// class that writes it is the metadata copy.
			get
			{
				return _SavedReportSettingsId;
			}
		}

		#endregion

        #region Timestamp

        /// <summary>
        /// Sized to eight bytes and never assigned elsewhere in this class. The getter returns the
        /// array itself, not a copy, so anyone who writes into the returned array changes this
        /// object's value.
        /// </summary>
        protected byte[] _Timestamp = new byte[8];

        /// <summary>
        /// Gets the Timestamp.
        /// </summary>
        /// <value>The Timestamp.</value>
        public virtual byte[] Timestamp
        {
            get
            {
                return _Timestamp;

            }
        }

        #endregion

        #region LastModUserId

        /// <summary>
        /// User who last changed the settings. GenDoBeforeSave overwrites the field with
        /// CurrentSession.LoggedInUserId before every save; that write goes straight to the field,
        /// so it raises no change notification. Loading copies the value from the saved record
        /// instead.
        /// </summary>
        protected int _LastModUserId = 0;

        /// <summary>
        /// Gets and sets the LastModUserId.
        /// </summary>
        /// <value>The LastModUserId.</value>
        public virtual int LastModUserId
        {
            get
            {
                return _LastModUserId;
            }
            set
            {
                // The setter compares before it assigns, so assigning the current value does
                // nothing. A real change calls CSLA's PropertyHasChanged, which marks the object
                // dirty, rechecks validation rules for the property and raises PropertyChanged.
                // Most setters below follow this compare-then-notify pattern.
                if (_LastModUserId != value)
                {
                    _LastModUserId = value;
                    PropertyHasChanged("LastModUserId");
                }
            }
        }
        #endregion

        #region LastModDttm

        /// <summary>
        /// Modification time, taken from the saved record when the object is loaded or saved. ToXml
        /// does not write it, so it travels only as record metadata and keeps the SmartDate default
        /// until the first load.
        /// </summary>
        protected SmartDate _LastModDttm;

        /// <summary>
        /// Gets and sets the LastModDttm.
        /// </summary>
        /// <value>The LastModDttm.</value>
        public virtual SmartDate LastModDttm
        {
            get
            {
                return _LastModDttm;
            }
            set
            {
                // The inequality uses SmartDate's own comparison, so assigning an equal date again
                // is ignored and raises no notification.
                if (_LastModDttm != value)
                {
                    _LastModDttm = value;
                    PropertyHasChanged("LastModDttm");
                }
            }
        }
        #endregion

        #region IsAutoSave

        /// <summary>
        /// The field starts as false, but SetStaticDefaultValues turns it on for every new object.
        /// It is copied to and from SavedReportSettings.IsAutoSave rather than written into the
        /// XML.
        /// </summary>
        protected bool _IsAutoSave = false;

        /// <summary>
        /// Gets and sets the IsAutoSave.
        /// </summary>
        /// <value>The IsAutoSave.</value>
        public virtual bool IsAutoSave
        {
            get
            {
                return _IsAutoSave;
            }
            set
            {
                if (_IsAutoSave != value)
                {
                    _IsAutoSave = value;
                    PropertyHasChanged("IsAutoSave");
                }
            }
        }
        #endregion

        #region IsLandscape

        /// <summary>
        /// Orientation flag. Like IsAutoSave, it is carried by the record's IsLandscape field and
        /// not by the XML; the default stays false.
        /// </summary>
        protected bool _IsLandscape = false;

        /// <summary>
        /// Gets and sets the IsLandscape.
        /// </summary>
        /// <value>The IsLandscape.</value>
        public virtual bool IsLandscape
        {
            get
            {
                return _IsLandscape;
            }
            set
            {
                if (_IsLandscape != value)
                {
                    _IsLandscape = value;
                    PropertyHasChanged("IsLandscape");
                }
            }
        }
        #endregion

        #region ReportDescription

        /// <summary>
        /// Report description. It is saved twice, as SavedReportSettings.Description and inside the
        /// XML, and it is paired with _IsManualDescription, which records whether a person typed
        /// it.
        /// </summary>
        protected string _ReportDescription = string.Empty;

        /// <summary>
        /// Gets or sets the ReportDescription.
        /// </summary>
        /// <value>The ReportDescription.</value>
        public virtual string ReportDescription
        {
            get
            {
                return _ReportDescription;
            }
            set
            {
                // A null value is stored as an empty string, so comparisons and ToXml never see
                // null. For example, assigning null while the description is already empty changes
                // nothing and marks nothing manual.
                if (value == null)
                {
                    value = string.Empty;
                }
                if (_ReportDescription != value)
                {
                    _ReportDescription = value;
                    // Any real change made through this setter marks the description as written by
                    // hand. The flag is set through the field, so IsManualDescription raises no
                    // notification of its own here; only ReportDescription is reported as changed.
                    _IsManualDescription = true;
                    PropertyHasChanged("ReportDescription");
                }
            }
        }
        /// <summary>
        /// Stores a generated description and leaves IsManualDescription false in every case.
        /// Example: current "A", new "B": the setter stores "B" and sets the flag true, then the
        /// next line clears it. If the new text equals the current one, the setter does nothing and
        /// the flag is still cleared.
        /// </summary>
        protected virtual void SetAutoDescription(string newDescription)
        {
            ReportDescription = newDescription;
            IsManualDescription = false;
        }
        #endregion

        #endregion // General

        #region FilterBy

        #region FilterByOrderStatus
        /// <summary>
        /// Order status values the report is limited to; the list starts empty. The setter compares
        /// list references, so two things raise no notification: assigning the same list again, and
        /// adding or removing items in the existing list.
        /// </summary>
        protected List<int> _FilterByOrderStatus = new List<int>();

        /// <summary>
        /// Gets or sets the FilterByOrderStatus.
        /// </summary>
        /// <value>The FilterByOrderStatus.</value>
        public virtual List<int> FilterByOrderStatus
        {
            get
            {
                return _FilterByOrderStatus;
            }
            set
            {
                // Only a different list instance counts as a change; equal contents in a new list
                // still notify.
                if (_FilterByOrderStatus != value)
                {
                    _FilterByOrderStatus = value;
                    NonPersistentPropertyHasChanged("FilterByOrderStatus");
                }
            }
        }

        #endregion
    
        #region FilterByInvoiceDate
        /// <summary>
        /// Invoice date range filter. Unlike the other setters, this one does not compare: every
        /// assignment, including the same instance or null, stores the value and calls
        /// NonPersistentPropertyHasChanged.
        /// </summary>
        protected DateRange _FilterByInvoiceDate = new DateRange();

        /// <summary>
        /// Gets or sets the FilterByInvoiceDate.
        /// </summary>
        /// <value>The FilterByInvoiceDate.</value>
        public virtual DateRange FilterByInvoiceDate
        {
            get
            {
                return _FilterByInvoiceDate;
            }
            set
            {
                // There is no null check, so a null range is stored as given and later passed to
                // ToXml unchanged.
                _FilterByInvoiceDate = value;
                NonPersistentPropertyHasChanged("FilterByInvoiceDate");
            }
        }

        #endregion

        #region FilterByOrderDate
        /// <summary>
        /// Order date range filter. It behaves like FilterByInvoiceDate: it starts as a new
        /// DateRange and every assignment notifies, with or without a change.
        /// </summary>
        protected DateRange _FilterByOrderDate = new DateRange();

        /// <summary>
        /// Gets or sets the FilterByOrderDate.
        /// </summary>
        /// <value>The FilterByOrderDate.</value>
        public virtual DateRange FilterByOrderDate
        {
            get
            {
                return _FilterByOrderDate;
            }
            set
            {
                _FilterByOrderDate = value;
                NonPersistentPropertyHasChanged("FilterByOrderDate");
            }
        }

        #endregion

        #region FilterBySoCustom1
        /// <summary>
        /// First of three sales-order custom text filters. Null becomes an empty string. Changes go
        /// through NonPersistentPropertyHasChanged, like every filter and sort setting, unlike the
        /// PropertyHasChanged used by the metadata and column flags.
        /// </summary>
        protected string _FilterBySoCustom1 = string.Empty;

        /// <summary>
        /// Gets or sets the FilterBySoCustom1.
        /// </summary>
        /// <value>The FilterBySoCustom1.</value>
        public virtual string FilterBySoCustom1
        {
            get
            {
                return _FilterBySoCustom1;
            }
            set
            {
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
    
        #endregion

        #region FilterBySoCustom2
        /// <summary>
        /// Second sales-order custom text filter; it has the same null-to-empty rule and the same
        /// notification as FilterBySoCustom1.
        /// </summary>
        protected string _FilterBySoCustom2 = string.Empty;

        /// <summary>
        /// Gets or sets the FilterBySoCustom2.
        /// </summary>
        /// <value>The FilterBySoCustom2.</value>
        public virtual string FilterBySoCustom2
        {
            get
            {
                return _FilterBySoCustom2;
            }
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
    
        #endregion

        #region FilterBySoCustom3
        /// <summary>
        /// Third sales-order custom text filter; it has the same null-to-empty rule and the same
        /// notification as FilterBySoCustom1.
        /// </summary>
        protected string _FilterBySoCustom3 = string.Empty;

        /// <summary>
        /// Gets or sets the FilterBySoCustom3.
        /// </summary>
        /// <value>The FilterBySoCustom3.</value>
        public virtual string FilterBySoCustom3
        {
            get
            {
                return _FilterBySoCustom3;
            }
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
    
        #endregion

        #region FilterBySoLocationId

        /// <summary>
        /// Location filter; null means no location is chosen. The != operator on int? treats two
        /// nulls as equal and a null against a number as different, so clearing a set filter
        /// notifies but clearing an empty one does not.
        /// </summary>
        protected int? _FilterBySoLocationId = null;
        /// <summary>
        /// Gets and sets the FilterBySoLocationId.
        /// </summary>
        /// <value>The FilterBySoLocationId.</value>
        public virtual int? FilterBySoLocationId
        {
            get
            {
                return _FilterBySoLocationId;
            }
            set
            {
            
                if (_FilterBySoLocationId != value)
                {
                    _FilterBySoLocationId = value;
                    NonPersistentPropertyHasChanged("FilterBySoLocationId");
                }
            }
        }

        #endregion
        #region FilterBySoCustomerId

        /// <summary>
        /// Customer filter, with the same nullable comparison as FilterBySoLocationId; null means
        /// no customer is chosen.
        /// </summary>
        protected int? _FilterBySoCustomerId = null;
        /// <summary>
        /// Gets and sets the FilterBySoCustomerId.
        /// </summary>
        /// <value>The FilterBySoCustomerId.</value>
        public virtual int? FilterBySoCustomerId
        {
            get
            {
                return _FilterBySoCustomerId;
            }
            set
            {
            
                if (_FilterBySoCustomerId != value)
                {
                    _FilterBySoCustomerId = value;
                    NonPersistentPropertyHasChanged("FilterBySoCustomerId");
                }
            }
        }

        #endregion
        #region FilterByCategoryId

        /// <summary>
        /// Category filter, with the same nullable comparison; null means no category is chosen.
        /// </summary>
        protected int? _FilterByCategoryId = null;
        /// <summary>
        /// Gets and sets the FilterByCategoryId.
        /// </summary>
        /// <value>The FilterByCategoryId.</value>
        public virtual int? FilterByCategoryId
        {
            get
            {
                return _FilterByCategoryId;
            }
            set
            {
            
                if (_FilterByCategoryId != value)
                {
                    _FilterByCategoryId = value;
                    NonPersistentPropertyHasChanged("FilterByCategoryId");
                }
            }
        }

        #endregion
    
        #region FilterByProdId
        /// <summary>
        /// Product ids the report is limited to. Like FilterByOrderStatus, it starts empty, and
        /// only assigning a different list instance counts as a change.
        /// </summary>
        protected List<int> _FilterByProdId = new List<int>();

        /// <summary>
        /// Gets or sets the FilterByProdId.
        /// </summary>
        /// <value>The FilterByProdId.</value>
        public virtual List<int> FilterByProdId
        {
            get
            {
                return _FilterByProdId;
            }
            set
            {
                if (_FilterByProdId != value)
                {
                    _FilterByProdId = value;
                    NonPersistentPropertyHasChanged("FilterByProdId");
                }
            }
        }

        #endregion

        #region FilterByProductCustom1
        /// <summary>
        /// First of ten product custom text filters, FilterByProductCustom1 to
        /// FilterByProductCustom10. They all turn null into an empty string and notify only on a
        /// real change.
        /// </summary>
        protected string _FilterByProductCustom1 = string.Empty;

        /// <summary>
        /// Gets or sets the FilterByProductCustom1.
        /// </summary>
        /// <value>The FilterByProductCustom1.</value>
        public virtual string FilterByProductCustom1
        {
            get
            {
                return _FilterByProductCustom1;
            }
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
    
        #endregion

        #region FilterByProductCustom2
        /// <summary>
        /// Product custom text filter 2; null becomes empty.
        /// </summary>
        protected string _FilterByProductCustom2 = string.Empty;

        /// <summary>
        /// Gets or sets the FilterByProductCustom2.
        /// </summary>
        /// <value>The FilterByProductCustom2.</value>
        public virtual string FilterByProductCustom2
        {
            get
            {
                return _FilterByProductCustom2;
            }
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
    
        #endregion

        #region FilterByProductCustom3
        /// <summary>
        /// Product custom text filter 3; null becomes empty.
        /// </summary>
        protected string _FilterByProductCustom3 = string.Empty;

        /// <summary>
        /// Gets or sets the FilterByProductCustom3.
        /// </summary>
        /// <value>The FilterByProductCustom3.</value>
        public virtual string FilterByProductCustom3
        {
            get
            {
                return _FilterByProductCustom3;
            }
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
    
        #endregion

        #region FilterByProductCustom4
        /// <summary>
        /// Product custom text filter 4; null becomes empty.
        /// </summary>
        protected string _FilterByProductCustom4 = string.Empty;

        /// <summary>
        /// Gets or sets the FilterByProductCustom4.
        /// </summary>
        /// <value>The FilterByProductCustom4.</value>
        public virtual string FilterByProductCustom4
        {
            get
            {
                return _FilterByProductCustom4;
            }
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
    
        #endregion

        #region FilterByProductCustom5
        /// <summary>
        /// Product custom text filter 5; null becomes empty.
        /// </summary>
        protected string _FilterByProductCustom5 = string.Empty;

        /// <summary>
        /// Gets or sets the FilterByProductCustom5.
        /// </summary>
        /// <value>The FilterByProductCustom5.</value>
        public virtual string FilterByProductCustom5
        {
            get
            {
                return _FilterByProductCustom5;
            }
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
    
        #endregion

        #region FilterByProductCustom6
        /// <summary>
        /// Product custom text filter 6; null becomes empty.
        /// </summary>
        protected string _FilterByProductCustom6 = string.Empty;

        /// <summary>
        /// Gets or sets the FilterByProductCustom6.
        /// </summary>
        /// <value>The FilterByProductCustom6.</value>
        public virtual string FilterByProductCustom6
        {
            get
            {
                return _FilterByProductCustom6;
            }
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
    
        #endregion

        #region FilterByProductCustom7
        /// <summary>
        /// Product custom text filter 7; null becomes empty.
        /// </summary>
        protected string _FilterByProductCustom7 = string.Empty;

        /// <summary>
        /// Gets or sets the FilterByProductCustom7.
        /// </summary>
        /// <value>The FilterByProductCustom7.</value>
        public virtual string FilterByProductCustom7
        {
            get
            {
                return _FilterByProductCustom7;
            }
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
    
        #endregion

        #region FilterByProductCustom8
        /// <summary>
        /// Product custom text filter 8; null becomes empty.
        /// </summary>
        protected string _FilterByProductCustom8 = string.Empty;

        /// <summary>
        /// Gets or sets the FilterByProductCustom8.
        /// </summary>
        /// <value>The FilterByProductCustom8.</value>
        public virtual string FilterByProductCustom8
        {
            get
            {
                return _FilterByProductCustom8;
            }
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
    
        #endregion

        #region FilterByProductCustom9
        /// <summary>
        /// Product custom text filter 9; null becomes empty.
        /// </summary>
        protected string _FilterByProductCustom9 = string.Empty;

        /// <summary>
        /// Gets or sets the FilterByProductCustom9.
        /// </summary>
        /// <value>The FilterByProductCustom9.</value>
        public virtual string FilterByProductCustom9
        {
            get
            {
                return _FilterByProductCustom9;
            }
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
    
        #endregion

        #region FilterByProductCustom10
        /// <summary>
        /// Product custom text filter 10; null becomes empty. It is the last name in
        /// GetFilterByOptions.
        /// </summary>
        protected string _FilterByProductCustom10 = string.Empty;

        /// <summary>
        /// Gets or sets the FilterByProductCustom10.
        /// </summary>
        /// <value>The FilterByProductCustom10.</value>
        public virtual string FilterByProductCustom10
        {
            get
            {
                return _FilterByProductCustom10;
            }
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
    
        #endregion
        #region OptionShowOnlyOutstanding

        /// <summary>
        /// Three-state option: true, false or null. The field starts as null, but
        /// SetStaticDefaultValues writes true straight into the field, so new objects start with
        /// true and no notification. ToXml writes it, but GetFilterByOptions does not list it.
        /// </summary>
        protected bool? _OptionShowOnlyOutstanding = null;
        /// <summary>
        /// Gets and sets the OptionShowOnlyOutstanding.
        /// </summary>
        /// <value>The OptionShowOnlyOutstanding.</value>
        public virtual bool? OptionShowOnlyOutstanding
        {
            get
            {
                return _OptionShowOnlyOutstanding;
            }
            set
            {
            
                if (_OptionShowOnlyOutstanding != value)
                {
                    _OptionShowOnlyOutstanding = value;
                    NonPersistentPropertyHasChanged("OptionShowOnlyOutstanding");
                }
            }
        }

        #endregion

        #endregion // FilterBy

        #region ReportTitle

        /// <summary>
        /// Report title. SetStaticDefaultValues fills it from the display text of the BackOrder
        /// report enum. It is saved as SavedReportSettings.Name and also in the XML. Null becomes
        /// empty.
        /// </summary>
        protected string _ReportTitle = string.Empty;

        /// <summary>
        /// Gets or sets the ReportTitle.
        /// </summary>
        /// <value>The ReportTitle.</value>
        public virtual string ReportTitle
        {
            get
            {
                return _ReportTitle;
            }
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
        #endregion

        #region IsManualDescription

        /// <summary>
        /// True once a person has edited the description. The ReportDescription setter sets it, and
        /// SetAutoDescription clears it. It is saved both as record metadata and in the XML.
        /// </summary>
        protected bool _IsManualDescription = false;

        /// <summary>
        /// Gets or sets the IsManualDescription.
        /// </summary>
        /// <value>The IsManualDescription.</value>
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
                    NonPersistentPropertyHasChanged("IsManualDescription");
                }
            }
        }
        #endregion

        #region GroupBy

        /// <summary>
        /// Grouping code; SetStaticDefaultValues changes the initial 0 to 1. This class does not
        /// say what each number means; it only stores the code and saves it in the XML.
        /// </summary>
        protected int _GroupBy = 0;

        /// <summary>
        /// Gets or sets the GroupBy.
        /// </summary>
        /// <value>The GroupBy.</value>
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
                    NonPersistentPropertyHasChanged("GroupBy");
                }
            }
        }
        #endregion

        #region SortBy1

        /// <summary>
        /// First sort key; SetStaticDefaultValues sets it to 1. SortBy2 and SortBy3 stay null until
        /// assigned, and null means no sort key at that level.
        /// </summary>
        protected int? _SortBy1 = null;
        /// <summary>
        /// Gets and sets the SortBy1.
        /// </summary>
        /// <value>The SortBy1.</value>
        public virtual int? SortBy1
        {
            get
            {
                return _SortBy1;
            }
            set
            {
            
                if (_SortBy1 != value)
                {
                    _SortBy1 = value;
                    NonPersistentPropertyHasChanged("SortBy1");
                }
            }
        }

        #endregion
        #region SortBy2

        protected int? _SortBy2 = null;
        /// <summary>
        /// Gets and sets the SortBy2.
        /// </summary>
        /// <value>The SortBy2.</value>
        public virtual int? SortBy2
        {
            get
            {
                return _SortBy2;
            }
            set
            {
            
                if (_SortBy2 != value)
                {
                    _SortBy2 = value;
                    NonPersistentPropertyHasChanged("SortBy2");
                }
            }
        }

        #endregion
        #region SortBy3

        protected int? _SortBy3 = null;
        /// <summary>
        /// Gets and sets the SortBy3.
        /// </summary>
        /// <value>The SortBy3.</value>
        public virtual int? SortBy3
        {
            get
            {
                return _SortBy3;
            }
            set
            {
            
                if (_SortBy3 != value)
                {
                    _SortBy3 = value;
                    NonPersistentPropertyHasChanged("SortBy3");
                }
            }
        }

        #endregion

        #region ShownSearchCriteria (Not bound to the dB - temporary storage)

        /// <summary>
        /// Numbers of the search-criteria sections that are expanded. The setter stores whatever it
        /// is given: no comparison, no null check and no notification. ToXml still writes the list,
        /// as its last element.
        /// </summary>
        protected List<int> _ShownSearchCriteria = new List<int>();

        /// <summary>
        /// Temporary storage for a model-managed list of search criteria that can be collapsed/expanded (Not bound to the dB)
        /// </summary>
        /// <value>The ShownSearchCriteria.</value>
        public List<int> ShownSearchCriteria
        {
            get { return _ShownSearchCriteria; }
            set { _ShownSearchCriteria = value; }
        }

        #endregion

        #region ShowFullOptions

        /// <summary>
        /// Whether the full options are shown. It raises no change notification. It is saved only
        /// through SavedReportSettings.ShowFullOptions, not in the XML.
        /// </summary>
        protected bool _ShowFullOptions = false;

        /// <summary>
        /// Gets or sets the ShowFullOptions.
        /// </summary>
        /// <value>The ShowFullOptions.</value>
        public bool ShowFullOptions
        {
            get
            {
                return _ShowFullOptions;
            }
            set
            {
                _ShowFullOptions = value;
            }
        }
        #endregion

        #region Shown Columns

        #region ShowItemNameDescription

        /// <summary>
        /// Column 1 in UpdateShownColumns and GetShownColumns. Every Show* field starts as true;
        /// SetStaticDefaultValues then keeps this one on and turns most of the others off. Each
        /// Show* flag reports changes with PropertyHasChanged and is written to the XML under its
        /// own name.
        /// </summary>
        protected bool _ShowItemNameDescription = true;

        /// <summary>
        /// Gets or sets the ShowItemNameDescription.
        /// </summary>
        public bool ShowItemNameDescription
        {
            get
            {
                return _ShowItemNameDescription;
            }
            set
            {
                if (_ShowItemNameDescription != value)
                {
                    _ShowItemNameDescription = value;
                    PropertyHasChanged("ShowItemNameDescription");
                }
            }
        }

        /// <summary>
        /// The Enable* flags all start as true, and no method in this class reads them or changes
        /// them. UpdateShownColumns, GetShownColumns, ToXml and the metadata copy all leave them
        /// out, so each one changes only through its own setter.
        /// </summary>
        protected bool _EnableShowItemNameDescription = true;

        /// <summary>
        /// Gets or sets the EnableShowItemNameDescription.
        /// </summary>
        public bool EnableShowItemNameDescription
        {
            get
            {
                return _EnableShowItemNameDescription;
            }
            set
            {
                if (_EnableShowItemNameDescription != value)
                {
                    _EnableShowItemNameDescription = value;
                    PropertyHasChanged("EnableShowItemNameDescription");
                }
            }
        }
        #endregion

        #region ShowCategoryOrder

        /// <summary>
        /// Column 2; on by default.
        /// </summary>
        protected bool _ShowCategoryOrder = true;

        /// <summary>
        /// Gets or sets the ShowCategoryOrder.
        /// </summary>
        public bool ShowCategoryOrder
        {
            get
            {
                return _ShowCategoryOrder;
            }
            set
            {
                if (_ShowCategoryOrder != value)
                {
                    _ShowCategoryOrder = value;
                    PropertyHasChanged("ShowCategoryOrder");
                }
            }
        }

        protected bool _EnableShowCategoryOrder = true;

        /// <summary>
        /// Gets or sets the EnableShowCategoryOrder.
        /// </summary>
        public bool EnableShowCategoryOrder
        {
            get
            {
                return _EnableShowCategoryOrder;
            }
            set
            {
                if (_EnableShowCategoryOrder != value)
                {
                    _EnableShowCategoryOrder = value;
                    PropertyHasChanged("EnableShowCategoryOrder");
                }
            }
        }
        #endregion

        #region ShowOrderNumber

        /// <summary>
        /// Column 3; on by default.
        /// </summary>
        protected bool _ShowOrderNumber = true;

        /// <summary>
        /// Gets or sets the ShowOrderNumber.
        /// </summary>
        public bool ShowOrderNumber
        {
            get
            {
                return _ShowOrderNumber;
            }
            set
            {
                if (_ShowOrderNumber != value)
                {
                    _ShowOrderNumber = value;
                    PropertyHasChanged("ShowOrderNumber");
                }
            }
        }

        protected bool _EnableShowOrderNumber = true;

        /// <summary>
        /// Gets or sets the EnableShowOrderNumber.
        /// </summary>
        public bool EnableShowOrderNumber
        {
            get
            {
                return _EnableShowOrderNumber;
            }
            set
            {
                if (_EnableShowOrderNumber != value)
                {
                    _EnableShowOrderNumber = value;
                    PropertyHasChanged("EnableShowOrderNumber");
                }
            }
        }
        #endregion

        #region ShowPONumber

        /// <summary>
        /// Column 4; SetStaticDefaultValues turns it off.
        /// </summary>
        protected bool _ShowPONumber = true;

        /// <summary>
        /// Gets or sets the ShowPONumber.
        /// </summary>
        public bool ShowPONumber
        {
            get
            {
                return _ShowPONumber;
            }
            set
            {
                if (_ShowPONumber != value)
                {
                    _ShowPONumber = value;
                    PropertyHasChanged("ShowPONumber");
                }
            }
        }

        protected bool _EnableShowPONumber = true;

        /// <summary>
        /// Gets or sets the EnableShowPONumber.
        /// </summary>
        public bool EnableShowPONumber
        {
            get
            {
                return _EnableShowPONumber;
            }
            set
            {
                if (_EnableShowPONumber != value)
                {
                    _EnableShowPONumber = value;
                    PropertyHasChanged("EnableShowPONumber");
                }
            }
        }
        #endregion

        #region ShowOrderDate

        /// <summary>
        /// Column 5; on by default.
        /// </summary>
        protected bool _ShowOrderDate = true;

        /// <summary>
        /// Gets or sets the ShowOrderDate.
        /// </summary>
        public bool ShowOrderDate
        {
            get
            {
                return _ShowOrderDate;
            }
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

        /// <summary>
        /// Gets or sets the EnableShowOrderDate.
        /// </summary>
        public bool EnableShowOrderDate
        {
            get
            {
                return _EnableShowOrderDate;
            }
            set
            {
                if (_EnableShowOrderDate != value)
                {
                    _EnableShowOrderDate = value;
                    PropertyHasChanged("EnableShowOrderDate");
                }
            }
        }
        #endregion

        #region ShowRequestedShipDate

        /// <summary>
        /// Column 6; SetStaticDefaultValues turns it off.
        /// </summary>
        protected bool _ShowRequestedShipDate = true;

        /// <summary>
        /// Gets or sets the ShowRequestedShipDate.
        /// </summary>
        public bool ShowRequestedShipDate
        {
            get
            {
                return _ShowRequestedShipDate;
            }
            set
            {
                if (_ShowRequestedShipDate != value)
                {
                    _ShowRequestedShipDate = value;
                    PropertyHasChanged("ShowRequestedShipDate");
                }
            }
        }

        protected bool _EnableShowRequestedShipDate = true;

        /// <summary>
        /// Gets or sets the EnableShowRequestedShipDate.
        /// </summary>
        public bool EnableShowRequestedShipDate
        {
            get
            {
                return _EnableShowRequestedShipDate;
            }
            set
            {
                if (_EnableShowRequestedShipDate != value)
                {
                    _EnableShowRequestedShipDate = value;
                    PropertyHasChanged("EnableShowRequestedShipDate");
                }
            }
        }
        #endregion

        #region ShowLocation

        /// <summary>
        /// Column 7; SetStaticDefaultValues turns it off.
        /// </summary>
        protected bool _ShowLocation = true;

        /// <summary>
        /// Gets or sets the ShowLocation.
        /// </summary>
        public bool ShowLocation
        {
            get
            {
                return _ShowLocation;
            }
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

        /// <summary>
        /// Gets or sets the EnableShowLocation.
        /// </summary>
        public bool EnableShowLocation
        {
            get
            {
                return _EnableShowLocation;
            }
            set
            {
                if (_EnableShowLocation != value)
                {
                    _EnableShowLocation = value;
                    PropertyHasChanged("EnableShowLocation");
                }
            }
        }
        #endregion

        #region ShowCustomerName

        /// <summary>
        /// Column 8; SetStaticDefaultValues turns it off.
        /// </summary>
        protected bool _ShowCustomerName = true;

        /// <summary>
        /// Gets or sets the ShowCustomerName.
        /// </summary>
        public bool ShowCustomerName
        {
            get
            {
                return _ShowCustomerName;
            }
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

        /// <summary>
        /// Gets or sets the EnableShowCustomerName.
        /// </summary>
        public bool EnableShowCustomerName
        {
            get
            {
                return _EnableShowCustomerName;
            }
            set
            {
                if (_EnableShowCustomerName != value)
                {
                    _EnableShowCustomerName = value;
                    PropertyHasChanged("EnableShowCustomerName");
                }
            }
        }
        #endregion

        #region ShowOrderStatus

        /// <summary>
        /// Column 9; on by default. It is the last column that is on by default before the quantity
        /// columns.
        /// </summary>
        protected bool _ShowOrderStatus = true;

        /// <summary>
        /// Gets or sets the ShowOrderStatus.
        /// </summary>
        public bool ShowOrderStatus
        {
            get
            {
                return _ShowOrderStatus;
            }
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

        /// <summary>
        /// Gets or sets the EnableShowOrderStatus.
        /// </summary>
        public bool EnableShowOrderStatus
        {
            get
            {
                return _EnableShowOrderStatus;
            }
            set
            {
                if (_EnableShowOrderStatus != value)
                {
                    _EnableShowOrderStatus = value;
                    PropertyHasChanged("EnableShowOrderStatus");
                }
            }
        }
        #endregion

        #region ShowSoCustom1

        /// <summary>
        /// Column 10, the first sales-order custom column; off by default.
        /// </summary>
        protected bool _ShowSoCustom1 = true;

        /// <summary>
        /// Gets or sets the ShowSoCustom1.
        /// </summary>
        public bool ShowSoCustom1
        {
            get
            {
                return _ShowSoCustom1;
            }
            set
            {
                if (_ShowSoCustom1 != value)
                {
                    _ShowSoCustom1 = value;
                    PropertyHasChanged("ShowSoCustom1");
                }
            }
        }

        protected bool _EnableShowSoCustom1 = true;

        /// <summary>
        /// Gets or sets the EnableShowSoCustom1.
        /// </summary>
        public bool EnableShowSoCustom1
        {
            get
            {
                return _EnableShowSoCustom1;
            }
            set
            {
                if (_EnableShowSoCustom1 != value)
                {
                    _EnableShowSoCustom1 = value;
                    PropertyHasChanged("EnableShowSoCustom1");
                }
            }
        }
        #endregion

        #region ShowSoCustom2

        /// <summary>
        /// Column 11; off by default.
        /// </summary>
        protected bool _ShowSoCustom2 = true;

        /// <summary>
        /// Gets or sets the ShowSoCustom2.
        /// </summary>
        public bool ShowSoCustom2
        {
            get
            {
                return _ShowSoCustom2;
            }
            set
            {
                if (_ShowSoCustom2 != value)
                {
                    _ShowSoCustom2 = value;
                    PropertyHasChanged("ShowSoCustom2");
                }
            }
        }

        protected bool _EnableShowSoCustom2 = true;

        /// <summary>
        /// Gets or sets the EnableShowSoCustom2.
        /// </summary>
        public bool EnableShowSoCustom2
        {
            get
            {
                return _EnableShowSoCustom2;
            }
            set
            {
                if (_EnableShowSoCustom2 != value)
                {
                    _EnableShowSoCustom2 = value;
                    PropertyHasChanged("EnableShowSoCustom2");
                }
            }
        }
        #endregion

        #region ShowSoCustom3

        /// <summary>
        /// Column 12; off by default.
        /// </summary>
        protected bool _ShowSoCustom3 = true;

        /// <summary>
        /// Gets or sets the ShowSoCustom3.
        /// </summary>
        public bool ShowSoCustom3
        {
            get
            {
                return _ShowSoCustom3;
            }
            set
            {
                if (_ShowSoCustom3 != value)
                {
                    _ShowSoCustom3 = value;
                    PropertyHasChanged("ShowSoCustom3");
                }
            }
        }

        protected bool _EnableShowSoCustom3 = true;

        /// <summary>
        /// Gets or sets the EnableShowSoCustom3.
        /// </summary>
        public bool EnableShowSoCustom3
        {
            get
            {
                return _EnableShowSoCustom3;
            }
            set
            {
                if (_EnableShowSoCustom3 != value)
                {
                    _EnableShowSoCustom3 = value;
                    PropertyHasChanged("EnableShowSoCustom3");
                }
            }
        }
        #endregion

        #region ShowProductCustom1

        /// <summary>
        /// Column 13, the first of ten product custom columns (13 to 22); all of them are off by
        /// default.
        /// </summary>
        protected bool _ShowProductCustom1 = true;

        /// <summary>
        /// Gets or sets the ShowProductCustom1.
        /// </summary>
        public bool ShowProductCustom1
        {
            get
            {
                return _ShowProductCustom1;
            }
            set
            {
                if (_ShowProductCustom1 != value)
                {
                    _ShowProductCustom1 = value;
                    PropertyHasChanged("ShowProductCustom1");
                }
            }
        }

        protected bool _EnableShowProductCustom1 = true;

        /// <summary>
        /// Gets or sets the EnableShowProductCustom1.
        /// </summary>
        public bool EnableShowProductCustom1
        {
            get
            {
                return _EnableShowProductCustom1;
            }
            set
            {
                if (_EnableShowProductCustom1 != value)
                {
                    _EnableShowProductCustom1 = value;
                    PropertyHasChanged("EnableShowProductCustom1");
                }
            }
        }
        #endregion

        #region ShowProductCustom2

        /// <summary>
        /// Column 14; off by default.
        /// </summary>
        protected bool _ShowProductCustom2 = true;

        /// <summary>
        /// Gets or sets the ShowProductCustom2.
        /// </summary>
        public bool ShowProductCustom2
        {
            get
            {
                return _ShowProductCustom2;
            }
            set
            {
                if (_ShowProductCustom2 != value)
                {
                    _ShowProductCustom2 = value;
                    PropertyHasChanged("ShowProductCustom2");
                }
            }
        }

        protected bool _EnableShowProductCustom2 = true;

        /// <summary>
        /// Gets or sets the EnableShowProductCustom2.
        /// </summary>
        public bool EnableShowProductCustom2
        {
            get
            {
                return _EnableShowProductCustom2;
            }
            set
            {
                if (_EnableShowProductCustom2 != value)
                {
                    _EnableShowProductCustom2 = value;
                    PropertyHasChanged("EnableShowProductCustom2");
                }
            }
        }
        #endregion

        #region ShowProductCustom3

        /// <summary>
        /// Column 15; off by default.
        /// </summary>
        protected bool _ShowProductCustom3 = true;

        /// <summary>
        /// Gets or sets the ShowProductCustom3.
        /// </summary>
        public bool ShowProductCustom3
        {
            get
            {
                return _ShowProductCustom3;
            }
            set
            {
                if (_ShowProductCustom3 != value)
                {
                    _ShowProductCustom3 = value;
                    PropertyHasChanged("ShowProductCustom3");
                }
            }
        }

        protected bool _EnableShowProductCustom3 = true;

        /// <summary>
        /// Gets or sets the EnableShowProductCustom3.
        /// </summary>
        public bool EnableShowProductCustom3
        {
            get
            {
                return _EnableShowProductCustom3;
            }
            set
            {
                if (_EnableShowProductCustom3 != value)
                {
                    _EnableShowProductCustom3 = value;
                    PropertyHasChanged("EnableShowProductCustom3");
                }
            }
        }
        #endregion

        #region ShowProductCustom4

        /// <summary>
        /// Column 16; off by default.
        /// </summary>
        protected bool _ShowProductCustom4 = true;

        /// <summary>
        /// Gets or sets the ShowProductCustom4.
        /// </summary>
        public bool ShowProductCustom4
        {
            get
            {
                return _ShowProductCustom4;
            }
            set
            {
                if (_ShowProductCustom4 != value)
                {
                    _ShowProductCustom4 = value;
                    PropertyHasChanged("ShowProductCustom4");
                }
            }
        }

        protected bool _EnableShowProductCustom4 = true;

        /// <summary>
        /// Gets or sets the EnableShowProductCustom4.
        /// </summary>
        public bool EnableShowProductCustom4
        {
            get
            {
                return _EnableShowProductCustom4;
            }
            set
            {
                if (_EnableShowProductCustom4 != value)
                {
                    _EnableShowProductCustom4 = value;
                    PropertyHasChanged("EnableShowProductCustom4");
                }
            }
        }
        #endregion

        #region ShowProductCustom5

        /// <summary>
        /// Column 17; off by default.
        /// </summary>
        protected bool _ShowProductCustom5 = true;

        /// <summary>
        /// Gets or sets the ShowProductCustom5.
        /// </summary>
        public bool ShowProductCustom5
        {
            get
            {
                return _ShowProductCustom5;
            }
            set
            {
                if (_ShowProductCustom5 != value)
                {
                    _ShowProductCustom5 = value;
                    PropertyHasChanged("ShowProductCustom5");
                }
            }
        }

        protected bool _EnableShowProductCustom5 = true;

        /// <summary>
        /// Gets or sets the EnableShowProductCustom5.
        /// </summary>
        public bool EnableShowProductCustom5
        {
            get
            {
                return _EnableShowProductCustom5;
            }
            set
            {
                if (_EnableShowProductCustom5 != value)
                {
                    _EnableShowProductCustom5 = value;
                    PropertyHasChanged("EnableShowProductCustom5");
                }
            }
        }
        #endregion

        #region ShowProductCustom6

        /// <summary>
        /// Column 18; off by default.
        /// </summary>
        protected bool _ShowProductCustom6 = true;

        /// <summary>
        /// Gets or sets the ShowProductCustom6.
        /// </summary>
        public bool ShowProductCustom6
        {
            get
            {
                return _ShowProductCustom6;
            }
            set
            {
                if (_ShowProductCustom6 != value)
                {
                    _ShowProductCustom6 = value;
                    PropertyHasChanged("ShowProductCustom6");
                }
            }
        }

        protected bool _EnableShowProductCustom6 = true;

        /// <summary>
        /// Gets or sets the EnableShowProductCustom6.
        /// </summary>
        public bool EnableShowProductCustom6
        {
            get
            {
                return _EnableShowProductCustom6;
            }
            set
            {
                if (_EnableShowProductCustom6 != value)
                {
                    _EnableShowProductCustom6 = value;
                    PropertyHasChanged("EnableShowProductCustom6");
                }
            }
        }
        #endregion

        #region ShowProductCustom7

        /// <summary>
        /// Column 19; off by default.
        /// </summary>
        protected bool _ShowProductCustom7 = true;

        /// <summary>
        /// Gets or sets the ShowProductCustom7.
        /// </summary>
        public bool ShowProductCustom7
        {
            get
            {
                return _ShowProductCustom7;
            }
            set
            {
                if (_ShowProductCustom7 != value)
                {
                    _ShowProductCustom7 = value;
                    PropertyHasChanged("ShowProductCustom7");
                }
            }
        }

        protected bool _EnableShowProductCustom7 = true;

        /// <summary>
        /// Gets or sets the EnableShowProductCustom7.
        /// </summary>
        public bool EnableShowProductCustom7
        {
            get
            {
                return _EnableShowProductCustom7;
            }
            set
            {
                if (_EnableShowProductCustom7 != value)
                {
                    _EnableShowProductCustom7 = value;
                    PropertyHasChanged("EnableShowProductCustom7");
                }
            }
        }
        #endregion

        #region ShowProductCustom8

        /// <summary>
        /// Column 20; off by default.
        /// </summary>
        protected bool _ShowProductCustom8 = true;

        /// <summary>
        /// Gets or sets the ShowProductCustom8.
        /// </summary>
        public bool ShowProductCustom8
        {
            get
            {
                return _ShowProductCustom8;
            }
            set
            {
                if (_ShowProductCustom8 != value)
                {
                    _ShowProductCustom8 = value;
                    PropertyHasChanged("ShowProductCustom8");
                }
            }
        }

        protected bool _EnableShowProductCustom8 = true;

        /// <summary>
        /// Gets or sets the EnableShowProductCustom8.
        /// </summary>
        public bool EnableShowProductCustom8
        {
            get
            {
                return _EnableShowProductCustom8;
            }
            set
            {
                if (_EnableShowProductCustom8 != value)
                {
                    _EnableShowProductCustom8 = value;
                    PropertyHasChanged("EnableShowProductCustom8");
                }
            }
        }
        #endregion

        #region ShowProductCustom9

        /// <summary>
        /// Column 21; off by default.
        /// </summary>
        protected bool _ShowProductCustom9 = true;

        /// <summary>
        /// Gets or sets the ShowProductCustom9.
        /// </summary>
        public bool ShowProductCustom9
        {
            get
            {
                return _ShowProductCustom9;
            }
            set
            {
                if (_ShowProductCustom9 != value)
                {
                    _ShowProductCustom9 = value;
                    PropertyHasChanged("ShowProductCustom9");
                }
            }
        }

        protected bool _EnableShowProductCustom9 = true;

        /// <summary>
        /// Gets or sets the EnableShowProductCustom9.
        /// </summary>
        public bool EnableShowProductCustom9
        {
            get
            {
                return _EnableShowProductCustom9;
            }
            set
            {
                if (_EnableShowProductCustom9 != value)
                {
                    _EnableShowProductCustom9 = value;
                    PropertyHasChanged("EnableShowProductCustom9");
                }
            }
        }
        #endregion

        #region ShowProductCustom10

        /// <summary>
        /// Column 22, the last product custom column; off by default.
        /// </summary>
        protected bool _ShowProductCustom10 = true;

        /// <summary>
        /// Gets or sets the ShowProductCustom10.
        /// </summary>
        public bool ShowProductCustom10
        {
            get
            {
                return _ShowProductCustom10;
            }
            set
            {
                if (_ShowProductCustom10 != value)
                {
                    _ShowProductCustom10 = value;
                    PropertyHasChanged("ShowProductCustom10");
                }
            }
        }

        protected bool _EnableShowProductCustom10 = true;

        /// <summary>
        /// Gets or sets the EnableShowProductCustom10.
        /// </summary>
        public bool EnableShowProductCustom10
        {
            get
            {
                return _EnableShowProductCustom10;
            }
            set
            {
                if (_EnableShowProductCustom10 != value)
                {
                    _EnableShowProductCustom10 = value;
                    PropertyHasChanged("EnableShowProductCustom10");
                }
            }
        }
        #endregion

        #region ShowVendorItemCode

        /// <summary>
        /// Column 23; off by default.
        /// </summary>
        protected bool _ShowVendorItemCode = true;

        /// <summary>
        /// Gets or sets the ShowVendorItemCode.
        /// </summary>
        public bool ShowVendorItemCode
        {
            get
            {
                return _ShowVendorItemCode;
            }
            set
            {
                if (_ShowVendorItemCode != value)
                {
                    _ShowVendorItemCode = value;
                    PropertyHasChanged("ShowVendorItemCode");
                }
            }
        }

        protected bool _EnableShowVendorItemCode = true;

        /// <summary>
        /// Gets or sets the EnableShowVendorItemCode.
        /// </summary>
        public bool EnableShowVendorItemCode
        {
            get
            {
                return _EnableShowVendorItemCode;
            }
            set
            {
                if (_EnableShowVendorItemCode != value)
                {
                    _EnableShowVendorItemCode = value;
                    PropertyHasChanged("EnableShowVendorItemCode");
                }
            }
        }
        #endregion

        #region ShowQuantityOrdered

        /// <summary>
        /// Column 24, the first of four quantity columns (24 to 27) that are on by default.
        /// </summary>
        protected bool _ShowQuantityOrdered = true;

        /// <summary>
        /// Gets or sets the ShowQuantityOrdered.
        /// </summary>
        public bool ShowQuantityOrdered
        {
            get
            {
                return _ShowQuantityOrdered;
            }
            set
            {
                if (_ShowQuantityOrdered != value)
                {
                    _ShowQuantityOrdered = value;
                    PropertyHasChanged("ShowQuantityOrdered");
                }
            }
        }

        protected bool _EnableShowQuantityOrdered = true;

        /// <summary>
        /// Gets or sets the EnableShowQuantityOrdered.
        /// </summary>
        public bool EnableShowQuantityOrdered
        {
            get
            {
                return _EnableShowQuantityOrdered;
            }
            set
            {
                if (_EnableShowQuantityOrdered != value)
                {
                    _EnableShowQuantityOrdered = value;
                    PropertyHasChanged("EnableShowQuantityOrdered");
                }
            }
        }
        #endregion

        #region ShowQuantityShipped

        /// <summary>
        /// Column 25; on by default.
        /// </summary>
        protected bool _ShowQuantityShipped = true;

        /// <summary>
        /// Gets or sets the ShowQuantityShipped.
        /// </summary>
        public bool ShowQuantityShipped
        {
            get
            {
                return _ShowQuantityShipped;
            }
            set
            {
                if (_ShowQuantityShipped != value)
                {
                    _ShowQuantityShipped = value;
                    PropertyHasChanged("ShowQuantityShipped");
                }
            }
        }

        protected bool _EnableShowQuantityShipped = true;

        /// <summary>
        /// Gets or sets the EnableShowQuantityShipped.
        /// </summary>
        public bool EnableShowQuantityShipped
        {
            get
            {
                return _EnableShowQuantityShipped;
            }
            set
            {
                if (_EnableShowQuantityShipped != value)
                {
                    _EnableShowQuantityShipped = value;
                    PropertyHasChanged("EnableShowQuantityShipped");
                }
            }
        }
        #endregion

        #region ShowRemaining

        /// <summary>
        /// Column 26; on by default.
        /// </summary>
        protected bool _ShowRemaining = true;

        /// <summary>
        /// Gets or sets the ShowRemaining.
        /// </summary>
        public bool ShowRemaining
        {
            get
            {
                return _ShowRemaining;
            }
            set
            {
                if (_ShowRemaining != value)
                {
                    _ShowRemaining = value;
                    PropertyHasChanged("ShowRemaining");
                }
            }
        }

        protected bool _EnableShowRemaining = true;

        /// <summary>
        /// Gets or sets the EnableShowRemaining.
        /// </summary>
        public bool EnableShowRemaining
        {
            get
            {
                return _EnableShowRemaining;
            }
            set
            {
                if (_EnableShowRemaining != value)
                {
                    _EnableShowRemaining = value;
                    PropertyHasChanged("EnableShowRemaining");
                }
            }
        }
        #endregion

        #region ShowQuantityOnHand

        /// <summary>
        /// Column 27; on by default.
        /// </summary>
        protected bool _ShowQuantityOnHand = true;

        /// <summary>
        /// Gets or sets the ShowQuantityOnHand.
        /// </summary>
        public bool ShowQuantityOnHand
        {
            get
            {
                return _ShowQuantityOnHand;
            }
            set
            {
                if (_ShowQuantityOnHand != value)
                {
                    _ShowQuantityOnHand = value;
                    PropertyHasChanged("ShowQuantityOnHand");
                }
            }
        }

        protected bool _EnableShowQuantityOnHand = true;

        /// <summary>
        /// Gets or sets the EnableShowQuantityOnHand.
        /// </summary>
        public bool EnableShowQuantityOnHand
        {
            get
            {
                return _EnableShowQuantityOnHand;
            }
            set
            {
                if (_EnableShowQuantityOnHand != value)
                {
                    _EnableShowQuantityOnHand = value;
                    PropertyHasChanged("EnableShowQuantityOnHand");
                }
            }
        }
        #endregion

        #region ShowQuantityReserved

        /// <summary>
        /// Column 28; off by default.
        /// </summary>
        protected bool _ShowQuantityReserved = true;

        /// <summary>
        /// Gets or sets the ShowQuantityReserved.
        /// </summary>
        public bool ShowQuantityReserved
        {
            get
            {
                return _ShowQuantityReserved;
            }
            set
            {
                if (_ShowQuantityReserved != value)
                {
                    _ShowQuantityReserved = value;
                    PropertyHasChanged("ShowQuantityReserved");
                }
            }
        }

        protected bool _EnableShowQuantityReserved = true;

        /// <summary>
        /// Gets or sets the EnableShowQuantityReserved.
        /// </summary>
        public bool EnableShowQuantityReserved
        {
            get
            {
                return _EnableShowQuantityReserved;
            }
            set
            {
                if (_EnableShowQuantityReserved != value)
                {
                    _EnableShowQuantityReserved = value;
                    PropertyHasChanged("EnableShowQuantityReserved");
                }
            }
        }
        #endregion

        #region ShowQuantityAvailable

        /// <summary>
        /// Column 29; off by default.
        /// </summary>
        protected bool _ShowQuantityAvailable = true;

        /// <summary>
        /// Gets or sets the ShowQuantityAvailable.
        /// </summary>
        public bool ShowQuantityAvailable
        {
            get
            {
                return _ShowQuantityAvailable;
            }
            set
            {
                if (_ShowQuantityAvailable != value)
                {
                    _ShowQuantityAvailable = value;
                    PropertyHasChanged("ShowQuantityAvailable");
                }
            }
        }

        protected bool _EnableShowQuantityAvailable = true;

        /// <summary>
        /// Gets or sets the EnableShowQuantityAvailable.
        /// </summary>
        public bool EnableShowQuantityAvailable
        {
            get
            {
                return _EnableShowQuantityAvailable;
            }
            set
            {
                if (_EnableShowQuantityAvailable != value)
                {
                    _EnableShowQuantityAvailable = value;
                    PropertyHasChanged("EnableShowQuantityAvailable");
                }
            }
        }
        #endregion

        #region ShowCuHSubtotal

        /// <summary>
        /// Column 30; off by default.
        /// </summary>
        protected bool _ShowCuHSubtotal = true;

        /// <summary>
        /// Gets or sets the ShowCuHSubtotal.
        /// </summary>
        public bool ShowCuHSubtotal
        {
            get
            {
                return _ShowCuHSubtotal;
            }
            set
            {
                if (_ShowCuHSubtotal != value)
                {
                    _ShowCuHSubtotal = value;
                    PropertyHasChanged("ShowCuHSubtotal");
                }
            }
        }

        protected bool _EnableShowCuHSubtotal = true;

        /// <summary>
        /// Gets or sets the EnableShowCuHSubtotal.
        /// </summary>
        public bool EnableShowCuHSubtotal
        {
            get
            {
                return _EnableShowCuHSubtotal;
            }
            set
            {
                if (_EnableShowCuHSubtotal != value)
                {
                    _EnableShowCuHSubtotal = value;
                    PropertyHasChanged("EnableShowCuHSubtotal");
                }
            }
        }
        #endregion

        #region ShowCuFSubtotal

        /// <summary>
        /// Column 31; off by default.
        /// </summary>
        protected bool _ShowCuFSubtotal = true;

        /// <summary>
        /// Gets or sets the ShowCuFSubtotal.
        /// </summary>
        public bool ShowCuFSubtotal
        {
            get
            {
                return _ShowCuFSubtotal;
            }
            set
            {
                if (_ShowCuFSubtotal != value)
                {
                    _ShowCuFSubtotal = value;
                    PropertyHasChanged("ShowCuFSubtotal");
                }
            }
        }

        protected bool _EnableShowCuFSubtotal = true;

        /// <summary>
        /// Gets or sets the EnableShowCuFSubtotal.
        /// </summary>
        public bool EnableShowCuFSubtotal
        {
            get
            {
                return _EnableShowCuFSubtotal;
            }
            set
            {
                if (_EnableShowCuFSubtotal != value)
                {
                    _EnableShowCuFSubtotal = value;
                    PropertyHasChanged("EnableShowCuFSubtotal");
                }
            }
        }
        #endregion

        #region ShowCuHCost

        /// <summary>
        /// Column 32; off by default.
        /// </summary>
        protected bool _ShowCuHCost = true;

        /// <summary>
        /// Gets or sets the ShowCuHCost.
        /// </summary>
        public bool ShowCuHCost
        {
            get
            {
                return _ShowCuHCost;
            }
            set
            {
                if (_ShowCuHCost != value)
                {
                    _ShowCuHCost = value;
                    PropertyHasChanged("ShowCuHCost");
                }
            }
        }

        protected bool _EnableShowCuHCost = true;

        /// <summary>
        /// Gets or sets the EnableShowCuHCost.
        /// </summary>
        public bool EnableShowCuHCost
        {
            get
            {
                return _EnableShowCuHCost;
            }
            set
            {
                if (_EnableShowCuHCost != value)
                {
                    _EnableShowCuHCost = value;
                    PropertyHasChanged("EnableShowCuHCost");
                }
            }
        }
        #endregion

        #region ShowCuHProfit

        /// <summary>
        /// Column 33, the highest column number; off by default.
        /// </summary>
        protected bool _ShowCuHProfit = true;

        /// <summary>
        /// Gets or sets the ShowCuHProfit.
        /// </summary>
        public bool ShowCuHProfit
        {
            get
            {
                return _ShowCuHProfit;
            }
            set
            {
                if (_ShowCuHProfit != value)
                {
                    _ShowCuHProfit = value;
                    PropertyHasChanged("ShowCuHProfit");
                }
            }
        }

        protected bool _EnableShowCuHProfit = true;

        /// <summary>
        /// Gets or sets the EnableShowCuHProfit.
        /// </summary>
        public bool EnableShowCuHProfit
        {
            get
            {
                return _EnableShowCuHProfit;
            }
            set
            {
                if (_EnableShowCuHProfit != value)
                {
                    _EnableShowCuHProfit = value;
                    PropertyHasChanged("EnableShowCuHProfit");
                }
            }
        }
        #endregion

        /// <summary>
        /// Sets the column visibility flags from a list of selected column numbers.
        /// </summary>
        /// <param name="selectedColumns">The selected column numbers.</param>
        public void UpdateShownColumns(List<int> selectedColumns)
        {
            // Sets each flag from whether its number is in the list. The list is never changed and
            // no other input is used. Every flag whose number is missing is turned off, numbers
            // outside 1 to 33 are ignored, and duplicates have no effect. A null list throws
            // NullReferenceException here, before any flag has changed. Example: [24, 1, 3, 99]
            // turns on ItemNameDescription, OrderNumber and QuantityOrdered and turns off the
            // other thirty.
            ShowItemNameDescription = selectedColumns.Contains(1);
            ShowCategoryOrder = selectedColumns.Contains(2);
            ShowOrderNumber = selectedColumns.Contains(3);
            ShowPONumber = selectedColumns.Contains(4);
            ShowOrderDate = selectedColumns.Contains(5);
            ShowRequestedShipDate = selectedColumns.Contains(6);
            ShowLocation = selectedColumns.Contains(7);
            ShowCustomerName = selectedColumns.Contains(8);
            ShowOrderStatus = selectedColumns.Contains(9);
            ShowSoCustom1 = selectedColumns.Contains(10);
            ShowSoCustom2 = selectedColumns.Contains(11);
            ShowSoCustom3 = selectedColumns.Contains(12);
            ShowProductCustom1 = selectedColumns.Contains(13);
            ShowProductCustom2 = selectedColumns.Contains(14);
            ShowProductCustom3 = selectedColumns.Contains(15);
            ShowProductCustom4 = selectedColumns.Contains(16);
            ShowProductCustom5 = selectedColumns.Contains(17);
            ShowProductCustom6 = selectedColumns.Contains(18);
            ShowProductCustom7 = selectedColumns.Contains(19);
            ShowProductCustom8 = selectedColumns.Contains(20);
            ShowProductCustom9 = selectedColumns.Contains(21);
            ShowProductCustom10 = selectedColumns.Contains(22);
            ShowVendorItemCode = selectedColumns.Contains(23);
            ShowQuantityOrdered = selectedColumns.Contains(24);
            ShowQuantityShipped = selectedColumns.Contains(25);
            ShowRemaining = selectedColumns.Contains(26);
            ShowQuantityOnHand = selectedColumns.Contains(27);
            ShowQuantityReserved = selectedColumns.Contains(28);
            ShowQuantityAvailable = selectedColumns.Contains(29);
            ShowCuHSubtotal = selectedColumns.Contains(30);
            ShowCuFSubtotal = selectedColumns.Contains(31);
            ShowCuHCost = selectedColumns.Contains(32);
            // Each assignment goes through the property setter, so only flags whose value really
            // changes raise PropertyHasChanged.
            ShowCuHProfit = selectedColumns.Contains(33);
        }

        /// <summary>
        /// Returns the numbers of the columns that are currently shown.
        /// </summary>
        /// <returns>List of shown column numbers.</returns>
        public List<int> GetShownColumns()
        {
            // Builds a new list in ascending column order, whatever order was used to set the
            // flags. Example: after UpdateShownColumns([24, 1, 3]) it returns [1, 3, 24]. Right
            // after construction it returns [1, 2, 3, 5, 9, 24, 25, 26, 27]. The numbers must stay
            // in step with UpdateShownColumns.
            List<int> shownColumns = new List<int>();
            if (ShowItemNameDescription)
            {
                shownColumns.Add(1);
            }
            if (ShowCategoryOrder)
            {
                shownColumns.Add(2);
            }
            if (ShowOrderNumber)
            {
                shownColumns.Add(3);
            }
            if (ShowPONumber)
            {
                shownColumns.Add(4);
            }
            if (ShowOrderDate)
            {
                shownColumns.Add(5);
            }
            if (ShowRequestedShipDate)
            {
                shownColumns.Add(6);
            }
            if (ShowLocation)
            {
                shownColumns.Add(7);
            }
            if (ShowCustomerName)
            {
                shownColumns.Add(8);
            }
            if (ShowOrderStatus)
            {
                shownColumns.Add(9);
            }
            if (ShowSoCustom1)
            {
                shownColumns.Add(10);
            }
            if (ShowSoCustom2)
            {
                shownColumns.Add(11);
            }
            if (ShowSoCustom3)
            {
                shownColumns.Add(12);
            }
            if (ShowProductCustom1)
            {
                shownColumns.Add(13);
            }
            if (ShowProductCustom2)
            {
                shownColumns.Add(14);
            }
            if (ShowProductCustom3)
            {
                shownColumns.Add(15);
            }
            if (ShowProductCustom4)
            {
                shownColumns.Add(16);
            }
            if (ShowProductCustom5)
            {
                shownColumns.Add(17);
            }
            if (ShowProductCustom6)
            {
                shownColumns.Add(18);
            }
            if (ShowProductCustom7)
            {
                shownColumns.Add(19);
            }
            if (ShowProductCustom8)
            {
                shownColumns.Add(20);
            }
            if (ShowProductCustom9)
            {
                shownColumns.Add(21);
            }
            if (ShowProductCustom10)
            {
                shownColumns.Add(22);
            }
            if (ShowVendorItemCode)
            {
                shownColumns.Add(23);
            }
            if (ShowQuantityOrdered)
            {
                shownColumns.Add(24);
            }
            if (ShowQuantityShipped)
            {
                shownColumns.Add(25);
            }
            if (ShowRemaining)
            {
                shownColumns.Add(26);
            }
            if (ShowQuantityOnHand)
            {
                shownColumns.Add(27);
            }
            if (ShowQuantityReserved)
            {
                shownColumns.Add(28);
            }
            if (ShowQuantityAvailable)
            {
                shownColumns.Add(29);
            }
            if (ShowCuHSubtotal)
            {
                shownColumns.Add(30);
            }
            if (ShowCuFSubtotal)
            {
                shownColumns.Add(31);
            }
            if (ShowCuHCost)
            {
                shownColumns.Add(32);
            }
            if (ShowCuHProfit)
            {
                shownColumns.Add(33);
            }
            // The caller gets its own list; changing it does not change any flag.
            return shownColumns;
        }

        #endregion // Shown Columns

        #region GetFilterByOptions()

        /// <summary>
        /// Returns the names of the filter-by properties for a general/abstract report class.
        /// </summary>
        /// <returns>List of all filter-by options.</returns>
        public virtual List<string> GetFilterByOptions()
        {
            // Twenty names, each spelled exactly like a filter property of this class, listed in
            // declaration order. OptionShowOnlyOutstanding is not included. A new list is built on
            // every call, and the method is virtual, so a subclass can return a different set.
            List<string> filterByOptions = new List<string>
                                               {
                                                   "FilterByOrderStatus",
                                                   "FilterByInvoiceDate",
                                                   "FilterByOrderDate",
                                                   "FilterBySoCustom1",
                                                   "FilterBySoCustom2",
                                                   "FilterBySoCustom3",
                                                   "FilterBySoLocationId",
                                                   "FilterBySoCustomerId",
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
                                                   "FilterByProductCustom10"
                                               };
            return filterByOptions;
        }
        #endregion // GetFilterByOptions()

        #region GetDefaultFilterByOptions()

        /// <summary>
        /// Returns the names of the default filter-by properties.
        /// </summary>
        /// <returns>List of default filter-by options.</returns>
        public virtual List<string> GetDefaultFilterByOptions()
        {
            // A new empty list on every call, so callers may add to it without affecting later
            // calls.
            List<string> defaultFilterByOptions = new List<string>();//Empty for most;
                                               
            return defaultFilterByOptions;
        }
        #endregion // GetDefaultFilterByOptions()

        #region Report Settings Methods

        /// <summary>
        /// Updates the properties of the report settings object.
        /// </summary>
        /// <param name="s"></param>
        public virtual void UpdateReportSettings(SavedReportSettings s)
        {
            // Copies this object's state into a record. Title, description, manual flag,
            // auto-save, landscape and full-options go into the record's own fields, and all other
            // settings go into Data as XML. The record's key, user and date are left for the save
            // to set.
            s.Name = ReportTitle;
            s.Description = ReportDescription;
            s.IsManualDescription = IsManualDescription;
            // Stamps the record with the software version constant, whatever version wrote the
            // settings being updated.
            s.SoftwareVersion = Base.InFlowConstants.SoftwareVersion;
            // This literal must match the check in UpdateFromSavedReportSettings; otherwise a
            // record written here could not be loaded back.
            s.ReportType = "BackOrder";
            s.IsAutoSave = IsAutoSave;
            s.IsLandscape = IsLandscape;

            s.ShowFullOptions = ShowFullOptions;

            // Serialized last, so the XML holds the values the properties have at this moment,
            // including the title and description just copied above.
            s.Data = ToXml();
        }

        /// <summary>
        /// Updates the report settings object using the report settings object.
        /// </summary>
        /// <param name="s"></param>
        /// <exception cref="Base.OperationException">Thrown when the saved object type doesn't match the settings type of the object.</exception>
        public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
        {
            // The type is checked before anything is changed, so a record for another report type
            // throws and leaves this object exactly as it was.
            if (s.ReportType != "BackOrder")
            {
                throw new Base.OperationException("Error loading report settings", "Saved report settings have an invalid type");
            }

            // Metadata is copied first, then the XML is handed to the deserializer together with
            // this object.
            UpdateMetadataFromSavedReportSettings(s);
            SavedReportSettingsDeserializer.FromXml(this, s.Data);
        }

        protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s)
        {
            // All writes go straight to the fields. They raise no notifications, mark nothing
            // dirty, and skip the ReportDescription setter's side effect of marking the
            // description manual.
            _ReportTitle = s.Name;
            _ReportDescription = s.Description;
            _IsManualDescription = s.IsManualDescription;
            _LastModUserId = s.LastModUserId;
            _LastModDttm = s.LastModDttm;
            // This is the only place where the object learns its record key. Insert and update
            // also call this method after saving, so the key of a new record reaches the object
            // here.
            _SavedReportSettingsId = s.SavedReportSettingsId;
            _IsAutoSave = s.IsAutoSave;
            _IsLandscape = s.IsLandscape;
            _ShowFullOptions = s.ShowFullOptions;
        }


        /// <summary>
        /// Returns the report setting object for this class.
        /// </summary>
        public virtual SavedReportSettings GetReportSettings()
        {
            // Always starts from a new record made by the factory, so the key of any existing
            // record is not carried over. The insert path saves it as a new row; the update path
            // fetches the stored record instead and fills that.
            SavedReportSettings reportSetting = SavedReportSettings.NewSavedReportSettings();
            UpdateReportSettings(reportSetting);
            return reportSetting;
        }

        /// <summary>
        /// Serializes the object properties to an XML string.
        /// </summary>
        /// <returns>The XML serialized object properties.</returns>
        public virtual string ToXml() 
        { 
            // Writes the settings into an in-memory stream and then reads them back as a string.
            // The root element is SavedReportSettings, and each setting becomes a child element
            // named after its property.
            using (MemoryStream ms = new MemoryStream())
            {
                // XmlTextWriter with Encoding.UTF8 writes a UTF-8 byte-order mark before the
                // declaration. The StreamReader below detects the mark and leaves it out of the
                // string.
                XmlTextWriter xmlDoc = new XmlTextWriter(ms, Encoding.UTF8);
                xmlDoc.WriteStartDocument();
                // Root element. Every property written below is a child of it until
                // WriteEndElement closes it.
                xmlDoc.WriteStartElement("SavedReportSettings");

                #region Properties

                // Writes one setting per call under the element name given as the second argument.
                // The same helper is used for lists, DateRange, strings, nullable numbers and
                // plain values. The order here has no effect on the values; it only sets the order
                // of the elements in the XML.
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByOrderStatus, "FilterByOrderStatus", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByInvoiceDate, "FilterByInvoiceDate", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByOrderDate, "FilterByOrderDate", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom1, "FilterBySoCustom1", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom2, "FilterBySoCustom2", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom3, "FilterBySoCustom3", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoLocationId, "FilterBySoLocationId", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustomerId, "FilterBySoCustomerId", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCategoryId, "FilterByCategoryId", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProdId, "FilterByProdId", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom1, "FilterByProductCustom1", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom2, "FilterByProductCustom2", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom3, "FilterByProductCustom3", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom4, "FilterByProductCustom4", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom5, "FilterByProductCustom5", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom6, "FilterByProductCustom6", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom7, "FilterByProductCustom7", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom8, "FilterByProductCustom8", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom9, "FilterByProductCustom9", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom10, "FilterByProductCustom10", xmlDoc);
                // From here on the settings are not filter options, but they are written in the
                // same way.
                SavedReportSettingsDeserializer.WriteXmlProperty(OptionShowOnlyOutstanding, "OptionShowOnlyOutstanding", xmlDoc);
                // Title, description and manual flag appear here and also in the record's metadata
                // fields, so both copies are updated together by UpdateReportSettings.
                SavedReportSettingsDeserializer.WriteXmlProperty(ReportTitle, "ReportTitle", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ReportDescription, "ReportDescription", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(IsManualDescription, "IsManualDescription", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(GroupBy, "GroupBy", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(SortBy1, "SortBy1", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(SortBy2, "SortBy2", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(SortBy3, "SortBy3", xmlDoc);
                // The 33 column flags in column-number order. Their Enable* partners are not
                // written anywhere in the XML.
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowItemNameDescription, "ShowItemNameDescription", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCategoryOrder, "ShowCategoryOrder", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderNumber, "ShowOrderNumber", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowPONumber, "ShowPONumber", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderDate, "ShowOrderDate", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowRequestedShipDate, "ShowRequestedShipDate", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowLocation, "ShowLocation", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerName, "ShowCustomerName", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderStatus, "ShowOrderStatus", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom1, "ShowSoCustom1", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom2, "ShowSoCustom2", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom3, "ShowSoCustom3", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom1, "ShowProductCustom1", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom2, "ShowProductCustom2", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom3, "ShowProductCustom3", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom4, "ShowProductCustom4", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom5, "ShowProductCustom5", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom6, "ShowProductCustom6", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom7, "ShowProductCustom7", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom8, "ShowProductCustom8", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom9, "ShowProductCustom9", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom10, "ShowProductCustom10", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorItemCode, "ShowVendorItemCode", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantityOrdered, "ShowQuantityOrdered", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantityShipped, "ShowQuantityShipped", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowRemaining, "ShowRemaining", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantityOnHand, "ShowQuantityOnHand", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantityReserved, "ShowQuantityReserved", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantityAvailable, "ShowQuantityAvailable", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHSubtotal, "ShowCuHSubtotal", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFSubtotal, "ShowCuFSubtotal", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHCost, "ShowCuHCost", xmlDoc);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHProfit, "ShowCuHProfit", xmlDoc);
                
                // Saved even though its setter raises no notification, so the expanded search
                // sections persist with the report.
                SavedReportSettingsDeserializer.WriteXmlProperty(ShownSearchCriteria, "ShownSearchCriteria", xmlDoc);

                #endregion

                xmlDoc.WriteEndElement();
                xmlDoc.WriteEndDocument();
                // Pushes everything the writer has buffered into the MemoryStream; without this
                // call the read below could miss the end of the document.
                xmlDoc.Flush();
                // Rewinds to the start of the stream; without this, ReadToEnd would start at the
                // end and return an empty string.
                ms.Position = 0;
                // Disposing the reader also closes the MemoryStream, and the outer using then
                // disposes it again, which a MemoryStream allows.
                using (StreamReader streamReader = new StreamReader(ms, Encoding.UTF8))
                {
                    string xmlOutput = streamReader.ReadToEnd();
                    return xmlOutput;
                }
            }
        }

        #endregion // Report settings

        #region PropertyChanged event handler

        protected virtual void AddPropertyChangedHandler()
        {
            // Asks the overridable hook for a handler; the default hook returns null.
            var method = DoGetPropertyChangedEventHandler();
            if (method != null)
            {
                // Added only when a handler exists. Because the constructor and OnDeserialized are
                // separate paths, each instance subscribes once.
                PropertyChanged += method;
            }
        }

        /// <summary>
        /// Override in a file in the User project for specified custom OnPropertyChanged<PropertyName> functionality.
        /// </summary>
        /// <returns></returns>
        protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
        {
            // The default returns null, so no handler is attached unless a subclass overrides this
            // method.
            return null;
        }

        /// <summary>
        /// Constructors do not run when CSLA rebuilds an object from serialized data, for example
        /// through Clone or the data portal. This method therefore attaches the handler again so
        /// that the copy reacts to changes like an object that was constructed.
        /// </summary>
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            // Add PropertyChanged EventHandlers following Deserialization
            AddPropertyChangedHandler();
        }

        #endregion


        #endregion // Business Properties and Methods

        #region Business Rules and Methods
	    
	    #region AddAuthorizationRules

        /// <summary>
        /// Empty, so this class registers no per-property authorization rules.
        /// </summary>
        protected override void AddAuthorizationRules()
        {
        }

        #endregion

        /// <summary>
        /// Add, get, delete and edit permission checks all return true here; they are virtual so a
        /// subclass can restrict them.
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

        #region Factory Methods

        /// <summary>
        /// Creates a new <see cref="ReportBackOrderParam"/> object.
        /// </summary>
        protected GenReportBackOrderParam()
        {
            // Defaults are applied before the handler is attached, so a custom PropertyChanged
            // handler never sees the default assignments. Validation then runs once against the
            // default state.
            SetStaticDefaultValues();

            AddPropertyChangedHandler();          // Required for auto-OnPropertyChanged handling
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Returns the report param object for this report class.
        /// </summary>
        public IReportParam CloneReportParam()
        {
            // CSLA's Clone copies the object by serialization and returns a ReportBackOrderParam,
            // which is handed back through the IReportParam interface. OnDeserialized gives the
            // copy its own handler.
            return base.Clone();
        }

        /// <summary>
        /// Returns the ReportBackOrderParam object that was inserted or updated in the database.
        /// </summary>
        /// <returns>The saved ReportBackOrderParam object.</returns>
        /// <exception cref="ValidationException">Thrown when the object state is invalid.</exception>
        public override ReportBackOrderParam Save()
        {
            // Runs before the save. If the save later fails, the new _LastModUserId stays on this
            // instance.
            GenDoBeforeSave();
            try
            {
                // base.Save returns the saved object, which can be a different instance from this
                // one. GenDoAfterSave is called on the returned object, so after-save hooks see
                // the state after the save.
                ReportBackOrderParam returnValue = base.Save();
                returnValue.GenDoAfterSave();
                return returnValue;
            }
            catch (ValidationException ex)
            {
                // Puts this object into the exception's Data under "BusinessObject" so that the
                // catching code can reach the object whose rules failed. The plain throw keeps the
                // original stack trace.
                ex.Data["BusinessObject"] = this;
                throw;
            }
        }

        public IReportParam SaveReportParam()
        {
            // The interface-typed route to Save, for code that holds the object only as an
            // IReportParam.
            return Save();
        }

        internal virtual void GenDoBeforeSave()
        {
            // The current session's user id is written straight to the field before DoBeforeSave
            // runs, so an override of that hook already sees it.
            _LastModUserId = Base.CurrentSession.LoggedInUserId;
            DoBeforeSave();
        }
        internal virtual void GenDoAfterSave()
        {
            // Calls the after-save hook, which is empty by default. Because these hooks are
            // internal virtual, only types in the same assembly can override them.
            DoAfterSave();
        }
        internal virtual void DoBeforeSave() { }
        internal virtual void DoAfterSave() { }

        /// <summary>
        /// Empty hook that this class never calls; it is public virtual so derived classes can fill
        /// it in.
        /// </summary>
        public virtual void UpdateDataAfterLoading(){}

        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            // Returns a new list holding the current broken rules. The caller can sort or change
            // it without touching the object's own rule collection.
            List<Csla.Validation.BrokenRule> retList = new List<BrokenRule>();
            retList.AddRange(BrokenRulesCollection);

            return retList;
        }

        #region Business Methods

        /// <summary>
        /// Empty, so the CheckRules calls in the constructor, DataPortal_Create and
        /// DataPortal_Fetch evaluate only rules added by a subclass.
        /// </summary>
        protected override void AddBusinessRules()
        {
        }

        protected virtual void SetStaticDefaultValues()
        {
            // Written straight to the fields, so these two defaults raise no notifications.
            _OptionShowOnlyOutstanding = true;

            _ReportTitle = Base.EnumReports.GetEnumDisplay(Base.EnumReports.Enum.BackOrder);
            // These assignments go through the setters. All Show* fields start as true, so the
            // assignments to true do nothing, and only those to false actually call
            // PropertyHasChanged.
            ShowItemNameDescription = true;
            ShowCategoryOrder = true;
            ShowOrderNumber = true;
            ShowPONumber = false;
            ShowOrderDate = true;
            ShowRequestedShipDate = false;
            ShowLocation = false;
            ShowCustomerName = false;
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
            ShowVendorItemCode = false;
            ShowQuantityOrdered = true;
            ShowQuantityShipped = true;
            ShowRemaining = true;
            ShowQuantityOnHand = true;
            ShowQuantityReserved = false;
            ShowQuantityAvailable = false;
            ShowCuHSubtotal = false;
            ShowCuFSubtotal = false;
            ShowCuHCost = false;
            ShowCuHProfit = false;
            // GroupBy and SortBy1 change from 0 and null to 1 and notify. IsAutoSave changes from
            // false to true and raises PropertyHasChanged. IsLandscape and ShowFullOptions are set
            // to the values they already have.
            GroupBy = 1;
            SortBy1 = 1;
            IsAutoSave = true;
            IsLandscape = false;
            ShowFullOptions = false;
        }

        protected override object GetIdValue()
        {
            // Identity CSLA uses for this object. It is the saved-settings key, so every object
            // not yet inserted reports 0.
            return _SavedReportSettingsId;
        }

        #endregion  // Business Methods

        #endregion // Factory Methods

        #region Data Access

        #region Data Access - Create

        /// <summary>
        /// Used by Report Parameter settings indirectly via client->DataPortal.Create()
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            // RunLocal makes CSLA run this method on the client. The constructor has already
            // applied the static defaults, so DoSetDefaultValues can override them, and the rules
            // are checked again afterwards.
            DoSetDefaultValues();

            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Override in a file in the User project for additional default values.
        /// </summary>
        public virtual void DoSetDefaultValues() { }

        #endregion

        #region Data Access - Fetch

        /// <summary>
        /// Loads an existing ReportBackOrderParam object from the database, based on given criteria.
        /// </summary>
        /// <param name="criteria">The fetch criteria.</param>
        /// <exception cref="ServerReturnedException">Thrown when the data portal encounters an error.</exception>
        protected virtual void DataPortal_Fetch(Criteria criteria)
        {
            // Wraps the whole load, so a failure in fetching the record, checking its type or
            // reading its XML leaves through the mapping below.
            try
            {
                DataPortal_FetchBody(criteria);
            }
            catch (Exception ex)
            {
                // A ServerReturnedException passes through unchanged, so an error that has already
                // been mapped is not wrapped twice.
                if (ex is ServerReturnedException)
                {
                    throw;
                }
                if (ex is SqlException)
                {
                    // A SQL error is turned by the error parser into the exception it builds for
                    // this object.
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
                }
                // Any other exception is wrapped with its message and kept as the inner exception.
                throw new ServerReturnedException(ex.Message, ex);
            }
            // Reached only after a successful load, so the rules are checked against the loaded
            // values.
            ValidationRules.CheckRules();
        }

        protected virtual void DataPortal_FetchBody(Criteria criteria)
        {
            // A record already carried in the criteria is used as it is, which saves a second
            // database read. A Criteria built from an id leaves it null, and the record is then
            // fetched by that id.
            SavedReportSettings r = criteria.SavedReport;
            if (r == null)
            {
                r = SavedReportSettings.GetSavedReportSettings(criteria.Id);
            }
            // Throws before changing any state if the record is not a BackOrder settings record.
            UpdateFromSavedReportSettings(r);
        }
        #endregion

        #region Data Access - Insert

        /// <summary>
        /// Inserts a new ReportBackOrderParam object in the database.
        /// </summary>
        /// <exception cref="ServerReturnedException">Thrown when the data portal encounters an error.</exception>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Insert()
        {
            // Runs inside a TransactionScope, so the nested record save joins the same
            // transaction.
            try
            {
                DataPortal_InsertBody();
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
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
        /// Inserts a new ReportBackOrderParam object in the database as saved report settings.
        /// </summary>
        protected virtual void DataPortal_InsertBody()
        {
            // Builds a new record from the current state and keeps the object returned by Save,
            // because that object carries the key and modification data the save assigned.
            SavedReportSettings r = GetReportSettings();
            r = r.Save();
            // Copies the new key, user and date back into this object. Without this, the object
            // would keep key 0 and a later update would look up record 0.
            UpdateMetadataFromSavedReportSettings(r);
        }

        #endregion

        #region Data Access - Update

        /// <summary>
        /// Updates in the database all changes made to the ReportBackOrderParam object.
        /// </summary>
        /// <exception cref="ServerReturnedException">Thrown when the data portal encounters an error.</exception>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            // Same exception mapping as fetch and insert, inside a transaction.
            try
            {
                DataPortal_UpdateBody();
            }
            catch (Exception ex)
            {
                // DataPortal exceptions also pass through unchanged, so a failure from the nested
                // record save is not wrapped a second time.
                if (ex is ServerReturnedException || ex is DataPortalException)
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
        /// Updates in the database all changes made to the ReportBackOrderParam object via its saved report settings.
        /// </summary>
        protected virtual void DataPortal_UpdateBody()
        {
            // The ConnectionManager stays open for the reload and the save inside the block and is
            // disposed when the block ends.
            using (ConnectionManager conn = ConnectionManager.GetManager())
            {
                // Reloads the stored record by this object's key, so any record fields that
                // UpdateReportSettings does not write keep their stored values.
                SavedReportSettings r = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);
                // Overwrites the record's name, description, flags, version, type and XML with the
                // current state.
                UpdateReportSettings(r);
                r.Save();
                // Copies the record's metadata back into the fields after the save, without
                // raising notifications.
                UpdateMetadataFromSavedReportSettings(r);
            }
        }
        #endregion

        #region Data Access - Delete

        /// <summary>
        /// Deletes the ReportBackOrderParam object from database.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            // Builds the criteria from this object's own key and calls DataPortal_Delete directly,
            // so the same transaction and exception mapping apply. An object that was never
            // inserted passes key 0.
            DataPortal_Delete(new Criteria(_SavedReportSettingsId));
        }

        /// <summary>
        /// Deletes the ReportBackOrderParam object from database based on given criteria.
        /// </summary>
        /// <param name="criteria">The delete criteria.</param>
        /// <exception cref="ServerReturnedException">Thrown when the data portal encounters an error.</exception>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected virtual void DataPortal_Delete(Criteria criteria)
        {
            // Same exception mapping as the other data-portal methods.
            try
            {
                DataPortal_DeleteBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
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

        protected virtual void DataPortal_DeleteBody(Criteria criteria)
        {
            // Deletes by key only. A Criteria created from a SavedReportSettings leaves Id at 0,
            // so that form only makes sense for fetching.
            SavedReportSettings.DeleteSavedReportSettings(criteria.Id);
        }
        #endregion
        
        #endregion // Data Access

        #region Common

        #region Exceptions

        /// <summary>
        /// Points to the SqlErrorParser instance for this entity.
        /// </summary>
        /// <returns>
        /// A reference to the SqlErrorParser public singleton instance.
        /// </returns>
        protected virtual Base.SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            // Returns the shared parser; the method is virtual so a subclass can supply a
            // different parser for its SQL errors.
            return Base.SqlErrorParser.PublicInstance;
        }

        #endregion

        #region Criteria

        /// <summary>
        /// Criteria used in data fetch/delete operations.
        /// </summary>
        [Serializable]
        protected class Criteria : CriteriaBase
        {
            #region Fields

            /// <summary>
            /// Key of the record to fetch or delete. It is set only by the int constructor and
            /// stays 0 when the record constructor is used.
            /// </summary>
            protected int _id;
            public int Id
            {
                get { return _id; }
            }

            /// <summary>
            /// A record that has already been loaded and is handed to the fetch. It stays null when
            /// the int constructor is used.
            /// </summary>
            protected SavedReportSettings _savedReport;

            #endregion // Fields

            #region C'tors

            /// <summary>
            /// Passing typeof(ReportBackOrderParam) to the base tells CSLA's data portal which
            /// business type to create and call for this criteria.
            /// </summary>
            public Criteria(int id)
                : base(typeof(ReportBackOrderParam))
            {
                _id = id;
            }

            /// <summary>
            /// Carries an already loaded record, so DataPortal_FetchBody can skip the database
            /// lookup by key.
            /// </summary>
            public Criteria(SavedReportSettings s)
                : base(typeof(ReportBackOrderParam))
            {
                _savedReport = s;
            }

            #endregion // Constructors

            #region Helpers

            /// <summary>
            /// Read by DataPortal_FetchBody, which checks it for null before falling back to Id.
            /// </summary>
            public SavedReportSettings SavedReport
            {
                get { return _savedReport; }
            }

            #endregion // Helpers 
        }

        #endregion

        #region Internal

        #region Logging

        /// <summary>
        /// One log4net logger for the ReportBackOrderParam type, shared by every instance.
        /// </summary>
        [NonSerialized]
        protected static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(typeof(ReportBackOrderParam));

        #endregion

        #endregion // Internal

        #endregion // Common
    }
}
