/*
 * Declares the state of the report parameter object and converts it to and from a
 * SavedReportSettings record. Settings go out through UpdateReportSettings, which copies the
 * title, description and flags into record fields and everything else into an XML string built by
 * ToXml. They come back through UpdateFromSavedReportSettings, which checks the report type,
 * applies the record's metadata and then hands the XML to SavedReportSettingsDeserializer. The
 * filter, title, grouping and sort setters call NonPersistentPropertyHasChanged, while the Show*,
 * LastMod*, IsAutoSave, IsLandscape and ReportDescription setters call PropertyHasChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.ComponentModel;
using System.Xml;
using Csla;
using Csla.Validation;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	#region Collections

	/// <summary>
	/// General Report Sales Order Payment Param
	/// </summary>
	public partial class GenReportSalesOrderPaymentParam : RenrenexBusinessBase<ReportSalesOrderPaymentParam>, IReportParam
	{
		#region Properties

		#region Data Declaration
		#region Variables


		/// <summary>
		/// Key of the backing SavedReportSettings record. It is assigned only in
		/// UpdateMetadataFromSavedReportSettings and read by GetIdValue, DataPortal_UpdateBody and
		/// DataPortal_DeleteSelf.
		/// </summary>
		protected int _SavedReportSettingsId;
		/// <summary>
		/// Starts as an 8-byte array and is exposed read-only through Timestamp.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		/// <summary>
		/// Set to the logged-in user by GenDoBeforeSave before each save, and overwritten from the
		/// record after a fetch, insert or update.
		/// </summary>
		protected int _LastModUserId;
		protected SmartDate _LastModDttm;
		protected string _ReportDescription = String.Empty;
		protected bool _IsAutoSave;
		protected bool _IsLandscape;

        //list object used for filter by order status
        protected List<int> _FilterByOrderStatus = new List<int>();
        
        /// <summary>
        /// Each new object starts with its own three DateRange instances, written to and read from
        /// the XML payload.
        /// </summary>
        protected DateRange _FilterByInvoiceDate = new DateRange();
        protected DateRange _FilterByOrderDate = new DateRange();
        protected DateRange _FilterByDatePaid = new DateRange();


        /// <summary>
        /// Null-capable ids; the setters below raise a notification only when the nullable value
        /// actually changes.
        /// </summary>
        protected int? _FilterBySoCustomerId;


        protected string _FilterByCity = String.Empty;


        protected string _FilterByState = String.Empty;


        protected string _FilterByPostalCode = String.Empty;


        protected string _FilterByCountry = String.Empty;


        protected int? _FilterBySoPaymentTermsId;


        protected string _FilterByPaymentMethod = String.Empty;


        protected string _FilterBySoCustom1 = String.Empty;


        protected string _FilterBySoCustom2 = String.Empty;


        protected string _FilterBySoCustom3 = String.Empty;


        protected int? _FilterBySoLocationId;


        /// <summary>
        /// Nullable, but SetStaticDefaultValues sets it to false, so a new object starts non-null.
        /// </summary>
        protected bool? _OptionShowOnlyOverdue;


        /// <summary>
        /// Replaced by the enum display text in SetStaticDefaultValues and by the record's Name
        /// when metadata is loaded.
        /// </summary>
        protected string _ReportTitle = String.Empty;
        /// <summary>
        /// Set to true by the ReportDescription setter on any real change and cleared by
        /// SetAutoDescription.
        /// </summary>
        protected bool _IsManualDescription;

        /// <summary>
        /// Stored only in the XML payload, together with the three sort keys.
        /// </summary>
        protected int _GroupBy;

        protected int? _SortBy1;
        protected int? _SortBy2;
        protected int? _SortBy3;

        //list item for shown search criteria
        protected List<int> _ShownSearchCriteria = new List<int>();


        //flag if full options are visible or not
        protected bool _ShowFullOptions;

        //shown columns
        protected bool _ShowOrderNumber = true;
        /// <summary>
        /// Every Show* and Enable* field starts true; the constructor then turns 16 Show* flags off
        /// through SetStaticDefaultValues while all Enable* fields stay true.
        /// </summary>
        protected bool _EnableShowOrderNumber = true;
        protected bool _ShowPONumber = true;
        protected bool _EnableShowPONumber = true;
        protected bool _ShowCustomerName = true;
        protected bool _EnableShowCustomerName = true;
        protected bool _ShowContactName = true;
        protected bool _EnableShowContactName = true;
        protected bool _ShowPhone = true;
        protected bool _EnableShowPhone = true;
        protected bool _ShowFax = true;
        protected bool _EnableShowFax = true;
        protected bool _ShowEmail = true;
        protected bool _EnableShowEmail = true;
        protected bool _ShowWebsite = true;
        protected bool _EnableShowWebsite = true;
        protected bool _ShowBillingAddress = true;
        protected bool _EnableShowBillingAddress = true;
        protected bool _ShowShippingAddress = true;
        protected bool _EnableShowShippingAddress = true;
        protected bool _ShowOrderStatus = true;
        protected bool _EnableShowOrderStatus = true;
        protected bool _ShowInvoicedDate = true;
        protected bool _EnableShowInvoicedDate = true;
        protected bool _ShowLocation = true;
        protected bool _EnableShowLocation = true;
        protected bool _ShowPaymentTerms = true;
        protected bool _EnableShowPaymentTerms = true;
        protected bool _ShowPaymentMethod = true;
        protected bool _EnableShowPaymentMethod = true;
        protected bool _ShowDueDate = true;
        protected bool _EnableShowDueDate = true;
        protected bool _ShowDaysRemaining = true;
        protected bool _EnableShowDaysRemaining = true;
        protected bool _ShowDatePaid = true;
        protected bool _EnableShowDatePaid = true;
        protected bool _ShowSoCustom1 = true;
        protected bool _EnableShowSoCustom1 = true;
        protected bool _ShowSoCustom2 = true;
        protected bool _EnableShowSoCustom2 = true;
        protected bool _ShowSoCustom3 = true;
        protected bool _EnableShowSoCustom3 = true;
        protected bool _ShowCuHTotal = true;
        protected bool _EnableShowCuHTotal = true;
        protected bool _ShowCuHPaid = true;
        protected bool _EnableShowCuHPaid = true;
        protected bool _ShowCuHBalance = true;
        protected bool _EnableShowCuHBalance = true;
        protected bool _ShowCuFTotal = true;
        protected bool _EnableShowCuFTotal = true;
        protected bool _ShowCuFPaid = true;
        protected bool _EnableShowCuFPaid = true;
        protected bool _ShowCuFBalance = true;
        protected bool _EnableShowCuFBalance = true;


        #endregion
		#region Properties/Constants

		#region Business Properties

		/// <summary>
		/// Gets the Saved Report Settings Id
		/// </summary>
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int SavedReportSettingsId
		{
			// DataObjectField(true, true) marks this as the key and identity column for data
			// binding; there is no setter, so only loading or saving assigns it.
			get
			{
				return _SavedReportSettingsId;
			}
		}


		/// <summary>
		/// Gets the time stamp
		/// </summary>
		public virtual byte[] Timestamp
		{
			// Returns the array itself, so writing into the result changes this object's
			// timestamp.
			get
			{
				return _Timestamp;
			}
		}


		/// <summary>
		/// Gets or sets the LastModUserId
		/// </summary>
		public virtual int LastModUserId
		{
			get
			{
				return _LastModUserId;
			}
			set
			{
				// Assigned with the session's user id by GenDoBeforeSave, so this setter's
				// notification fires there when the user changes.
				if (_LastModUserId != value)
				{
					_LastModUserId = value;
					this.PropertyHasChanged("LastModUserId");
				}
			}
		}

		/// <summary>
		/// Gets or sets the LastModDate
		/// </summary>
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
					this.PropertyHasChanged("LastModDttm");
				}
			}
		}


		/// <summary>
		/// Gets or sets if auto-save is enabled.
		/// </summary>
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
					this.PropertyHasChanged("IsAutoSave");
				}
			}
		}

		/// <summary>
		/// Gets or sets if this report is in landscape or not.
		/// </summary>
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
					this.PropertyHasChanged("IsLandscape");
				}
			}
		}

		/// <summary>
		/// Gets or sets the ReportDescription
		/// </summary>
		public virtual string ReportDescription
		{
			get
			{
				return _ReportDescription;
			}
			set
			{
				// Null is stored as an empty string, so null and empty count as equal. Any real
				// change also flags the description as manual, directly on the field, so
				// IsManualDescription raises no notification for it.
				if (value == null)
					value = String.Empty;

				if (_ReportDescription != value)
				{
                    _ReportDescription = value;
                    this._IsManualDescription = true;
					this.PropertyHasChanged("ReportDescription");
				}
			}
		}
        /// <summary>
        /// Order matters, because the ReportDescription setter sets the manual flag, which is then
        /// cleared. From "A" with the flag false, SetAutoDescription("B") stores "B", turns the
        /// flag true and then back to false. The flag ends false even when the description did not
        /// change.
        /// </summary>
        protected virtual void SetAutoDescription(string newDescription)
        {
            this.ReportDescription = newDescription;
            this.IsManualDescription = false;
        }


		/// <summary>
		/// Gets or sets the FilterByOrderStatus
		/// </summary>
		public virtual List<int> FilterByOrderStatus
		{
			get
			{
				return _FilterByOrderStatus;
			}
			set
			{
				// Compared by reference: assigning the same list instance raises nothing, and
				// adding or removing items in the returned list raises no notification either.
				if (_FilterByOrderStatus != value)
				{
					_FilterByOrderStatus = value;
					NonPersistentPropertyHasChanged("FilterByOrderStatus");
				}
			}
		}

        /// <summary>
		/// Gets or sets the FilterBy InvoiceDateFrom and InvoiceDateTo
        /// </summary>
        public virtual DateRange FilterByInvoiceDate
        {
            get
            {
                return _FilterByInvoiceDate;
            }
            set
            {
                // There is no equality check, so every assignment raises
                // NonPersistentPropertyHasChanged, even with the same DateRange; changing the
                // returned range in place raises nothing.
                _FilterByInvoiceDate = value;
                NonPersistentPropertyHasChanged("FilterByInvoiceDate");
            }
        }

        /// <summary>
		/// Gets or sets the FilterBy OrderDateFrom and OrderDateTo
        /// </summary>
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

        /// <summary>
		/// Gets or sets the FilterBy DatePaidFrom and DatePaidTo
        /// </summary>
        public virtual DateRange FilterByDatePaid
        {
            get
            {
                return _FilterByDatePaid;
            }
            set
            {
                _FilterByDatePaid = value;
                NonPersistentPropertyHasChanged("FilterByDatePaid");
            }
        }

		/// <summary>
		/// Gets or sets the FilterBySoCustomerId
		/// </summary>
		public virtual int? FilterBySoCustomerId
		{
			get
			{
				return _FilterBySoCustomerId;
			}
			set
			{
				// Nullable comparison: null to null or 5 to 5 raises nothing, while null to 5 or 5
				// to null raises a notification.
				if (_FilterBySoCustomerId != value)
				{
					_FilterBySoCustomerId = value;
					NonPersistentPropertyHasChanged("FilterBySoCustomerId");
				}
			}
		}

		/// <summary>
		/// Gets or sets the FilterByCity
		/// </summary>
		public virtual string FilterByCity
		{
			get
			{
				return _FilterByCity;
			}
			set
			{
				// As with every string filter, null is turned into an empty string before the
				// comparison, so assigning null stores "".
				if (value == null)
					value = String.Empty;

				if (_FilterByCity != value)
				{
					_FilterByCity = value;
					NonPersistentPropertyHasChanged("FilterByCity");
				}
			}
		}

		/// <summary>
		/// Gets or sets the FilterByState
		/// </summary>
		public virtual string FilterByState
		{
			get
			{
				return _FilterByState;
			}
			set
			{
				if (value == null)
					value = String.Empty;

				if (_FilterByState != value)
				{
					_FilterByState = value;
					NonPersistentPropertyHasChanged("FilterByState");
				}
			}
		}

		/// <summary>
		/// Gets or sets the FilterByPostalCode
		/// </summary>
		public virtual string FilterByPostalCode
		{
			get
			{
				return _FilterByPostalCode;
			}
			set
			{
				if (value == null)
					value = String.Empty;

				if (_FilterByPostalCode != value)
				{
					_FilterByPostalCode = value;
					NonPersistentPropertyHasChanged("FilterByPostalCode");
				}
			}
		}

		/// <summary>
		/// Gets or sets the FilterByCountry
		/// </summary>
		public virtual string FilterByCountry
		{
			get
			{
				return _FilterByCountry;
			}
			set
			{
				if (value == null)
					value = String.Empty;

				if (_FilterByCountry != value)
				{
					_FilterByCountry = value;
					NonPersistentPropertyHasChanged("FilterByCountry");
				}
			}
		}

		/// <summary>
		/// Gets or sets the FilterBySoPaymentTermsId
		/// </summary>
		public virtual int? FilterBySoPaymentTermsId
		{
			get
			{
				return _FilterBySoPaymentTermsId;
			}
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
		/// Gets or sets the FilterByPaymentMethod
		/// </summary>
		public virtual string FilterByPaymentMethod
		{
			get
			{
				return _FilterByPaymentMethod;
			}
			set
			{
				if (value == null)
					value = String.Empty;

				if (_FilterByPaymentMethod != value)
				{
					_FilterByPaymentMethod = value;
					NonPersistentPropertyHasChanged("FilterByPaymentMethod");
				}
			}
		}

		/// <summary>
		/// Gets or sets the FilterBySoCustom1
		/// </summary>
		public virtual string FilterBySoCustom1
		{
			get
			{
				return _FilterBySoCustom1;
			}
			set
			{
				if (value == null)
					value = String.Empty;

				if (_FilterBySoCustom1 != value)
				{
					_FilterBySoCustom1 = value;
					NonPersistentPropertyHasChanged("FilterBySoCustom1");
				}
			}
		}

		/// <summary>
		/// Gets or sets the FilterBySoCustom2
		/// </summary>
		public virtual string FilterBySoCustom2
		{
			get
			{
				return _FilterBySoCustom2;
			}
			set
			{
				if (value == null)
					value = String.Empty;

				if (_FilterBySoCustom2 != value)
				{
					_FilterBySoCustom2 = value;
					NonPersistentPropertyHasChanged("FilterBySoCustom2");
				}
			}
		}

		/// <summary>
		/// Gets or sets the FilterBySoCustom3
		/// </summary>
		public virtual string FilterBySoCustom3
		{
			get
			{
				return _FilterBySoCustom3;
			}
			set
			{
				if (value == null)
					value = String.Empty;

				if (_FilterBySoCustom3 != value)
				{
					_FilterBySoCustom3 = value;
					NonPersistentPropertyHasChanged("FilterBySoCustom3");
				}
			}
		}

		/// <summary>
		/// Gets or sets the FilterBySoLocationId
		/// </summary>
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

		/// <summary>
		/// Gets or sets the OptionShowOnlyOverdue
		/// </summary>
		public virtual bool? OptionShowOnlyOverdue
		{
			get
			{
				return _OptionShowOnlyOverdue;
			}
			set
			{
				// Three states, null, true and false; each actual transition between them raises
				// NonPersistentPropertyHasChanged.
				if (_OptionShowOnlyOverdue != value)
				{
					_OptionShowOnlyOverdue = value;
					NonPersistentPropertyHasChanged("OptionShowOnlyOverdue");
				}
			}
		}

		/// <summary>
		/// Gets or sets the ReportTitle
		/// </summary>
		public virtual string ReportTitle
		{
			get
			{
				return _ReportTitle;
			}
			set
			{
				// Null becomes empty here, but UpdateMetadataFromSavedReportSettings writes the
				// field directly and skips this normalisation.
				if (value == null)
					value = String.Empty;

				if (_ReportTitle != value)
				{
					_ReportTitle = value;
					NonPersistentPropertyHasChanged("ReportTitle");
				}
			}
		}


		/// <summary>
		/// Gets or sets the IsManualDescription
		/// </summary>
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


		/// <summary>
		/// Gets or sets the GroupBy
		/// </summary>
		public virtual int GroupBy
		{
			get
			{
				return _GroupBy;
			}
			set
			{
				// No range check: any integer is accepted and saved through ToXml.
				if (_GroupBy != value)
				{
					_GroupBy = value;
					NonPersistentPropertyHasChanged("GroupBy");
				}
			}
		}

		/// <summary>
		/// Gets or sets the SortBy1
		/// </summary>
		public virtual int? SortBy1
		{
			get
			{
				return _SortBy1;
			}
			set
			{
				// The sort keys accept any integer or null without validation.
				if (_SortBy1 != value)
				{
					_SortBy1 = value;
					NonPersistentPropertyHasChanged("SortBy1");
				}
			}
		}

		/// <summary>
		/// Gets or sets the SortBy2
		/// </summary>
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

		/// <summary>
		/// Gets or sets the SortBy3
		/// </summary>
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


		/// <summary>
		/// Gets or sets the ShownSearchCriteria
		/// </summary>
		public List<int> ShownSearchCriteria
		{
			get
			{
				return _ShownSearchCriteria;
			}
			set
			{
				// Unlike the filter setters, this one and ShowFullOptions raise no change
				// notification, so assigning them alone does not go through PropertyHasChanged.
				_ShownSearchCriteria = value;
			}
		}

		/// <summary>
		/// Gets or sets the ShowFullOptions
		/// </summary>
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

		#region FilterBy Options

		/// <summary>
		/// Gets the filter properties of the report.
		/// </summary>
		public virtual List<string> GetFilterByOptions()
		{
			// Returns a new list of the 15 filter property names on each call, so callers may
			// change it freely; the names match the properties and the element names ToXml uses
			// for them.
			return new List<string>(new string[]
			{
				"FilterByOrderStatus",
                "FilterByInvoiceDate",
                "FilterByOrderDate",
                "FilterByDatePaid",
				"FilterBySoCustomerId",
				"FilterByCity",
				"FilterByState",
				"FilterByPostalCode",
				"FilterByCountry",
				"FilterBySoPaymentTermsId",
				"FilterByPaymentMethod",
				"FilterBySoCustom1",
				"FilterBySoCustom2",
				"FilterBySoCustom3",
				"FilterBySoLocationId"
			});
		}

		/// <summary>
		/// Gets the default filter properties of the report.
		/// </summary>
		public virtual List<string> GetDefaultFilterByOptions()
		{
			// A new empty list on each call, so no filter is marked as a default.
			List<string> retList = new List<string>();
			return retList;
		}

		#endregion
		#region Copy/Clone

		/// <summary>
		/// Updates the saved report settings from this object.
		/// </summary>
		/// <param name="s">Saved Report Settings</param>
		public virtual void UpdateReportSettings(SavedReportSettings s)
		{
			// Name and Description receive the title and description. ReportType gets the literal
			// that UpdateFromSavedReportSettings checks, so the two strings must stay equal or
			// saved settings can no longer be loaded. SoftwareVersion records the running build's
			// constant, and Data holds the XML from ToXml.
			s.Name = this.ReportTitle;
			s.Description = this.ReportDescription;
            s.IsManualDescription = IsManualDescription;
			s.SoftwareVersion = InFlowConstants.SoftwareVersion;
			s.ReportType = "SalesOrderPaymentReport";
			s.IsAutoSave = this.IsAutoSave;
			s.IsLandscape = this.IsLandscape;
			s.ShowFullOptions = this.ShowFullOptions;
			s.Data = ToXml();
		}

		/// <summary>
		/// Loads this object from the saved report settings.
		/// </summary>
		/// <param name="s">Saved Report Settings</param>
		public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
		{
			// Thrown before any field is touched, so a rejected record leaves this object
			// unchanged.
			if (s.ReportType != "SalesOrderPaymentReport")
			{
				throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");
			}

			// Metadata is applied first and the XML payload after it, so anything the deserializer
			// sets from Data is applied after the record's own fields.
			UpdateMetadataFromSavedReportSettings(s);
			SavedReportSettingsDeserializer.FromXml(this, s.Data);
		}

		/// <summary>
		/// Update object metadata (e.g., LastModUserId).
		/// </summary>
		/// <param name="s">The SavedReportSettings object to update with.</param>
		protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s)
		{
			// Writes the fields directly and bypasses the setters. No change notifications are
			// raised, the ReportDescription setter does not mark the description manual, and a
			// null Name or Description is stored as null instead of being turned into empty.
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

		public virtual SavedReportSettings GetReportSettings()
		{
			// Creates an unsaved record filled from this object; DataPortal_InsertBody saves it.
			SavedReportSettings r = SavedReportSettings.NewSavedReportSettings();
			this.UpdateReportSettings(r);
			return r;
		}

		public virtual string ToXml()
		{
			using (var ms = new MemoryStream())
			{
				// Writes each saved property through WriteXmlProperty under a SavedReportSettings
				// root, in a fixed order: 15 filters, the overdue option, title, description,
				// manual flag, group and sort keys, the 27 Show* flags and then
				// ShownSearchCriteria. Enable* flags, IsAutoSave, IsLandscape and ShowFullOptions
				// are left out.
				var writer = new XmlTextWriter(ms, Encoding.UTF8);
				writer.WriteStartDocument();
				writer.WriteStartElement("SavedReportSettings");

				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByOrderStatus, "FilterByOrderStatus", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByInvoiceDate, "FilterByInvoiceDate", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByOrderDate, "FilterByOrderDate", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByDatePaid, "FilterByDatePaid", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustomerId, "FilterBySoCustomerId", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCity, "FilterByCity", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByState, "FilterByState", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPostalCode, "FilterByPostalCode", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCountry, "FilterByCountry", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoPaymentTermsId, "FilterBySoPaymentTermsId", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPaymentMethod, "FilterByPaymentMethod", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom1, "FilterBySoCustom1", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom2, "FilterBySoCustom2", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom3, "FilterBySoCustom3", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoLocationId, "FilterBySoLocationId", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(OptionShowOnlyOverdue, "OptionShowOnlyOverdue", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ReportTitle, "ReportTitle", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ReportDescription, "ReportDescription", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(IsManualDescription, "IsManualDescription", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(GroupBy, "GroupBy", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy1, "SortBy1", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy2, "SortBy2", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy3, "SortBy3", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderNumber, "ShowOrderNumber", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowPONumber, "ShowPONumber", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerName, "ShowCustomerName", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowContactName, "ShowContactName", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowPhone, "ShowPhone", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowFax, "ShowFax", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowEmail, "ShowEmail", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowWebsite, "ShowWebsite", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowBillingAddress, "ShowBillingAddress", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowShippingAddress, "ShowShippingAddress", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderStatus, "ShowOrderStatus", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowInvoicedDate, "ShowInvoicedDate", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowLocation, "ShowLocation", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowPaymentTerms, "ShowPaymentTerms", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowPaymentMethod, "ShowPaymentMethod", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowDueDate, "ShowDueDate", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowDaysRemaining, "ShowDaysRemaining", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowDatePaid, "ShowDatePaid", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom1, "ShowSoCustom1", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom2, "ShowSoCustom2", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom3, "ShowSoCustom3", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHTotal, "ShowCuHTotal", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHPaid, "ShowCuHPaid", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHBalance, "ShowCuHBalance", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFTotal, "ShowCuFTotal", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFPaid, "ShowCuFPaid", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFBalance, "ShowCuFBalance", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShownSearchCriteria, "ShownSearchCriteria", writer);

				// The root and the document are closed and the writer flushed before the stream is
				// rewound, so the buffered output is in the string.
				writer.WriteEndElement();
				writer.WriteEndDocument();
				writer.Flush();
				// Rewinds to the start so ReadToEnd returns the whole document; reading from the
				// end would return an empty string.
				ms.Position = 0;
				using (var reader = new StreamReader(ms, Encoding.UTF8))
					return reader.ReadToEnd();
			}
		}

		#endregion

		#endregion
		#endregion
		#endregion
	}

	#endregion
}
