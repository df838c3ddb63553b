/*
 * Holds the options of a purchasing tax report and stores them as one SavedReportSettings record:
 * filters, grouping, sorting and which of 32 columns to show. UpdateReportSettings writes title,
 * description, auto-save, landscape and full-options into the record's own fields. ToXml writes
 * the filters, title, sort and column flags into its Data text. Loading runs the other way:
 * DataPortal_Fetch takes a record from the criteria or by id, checks its report type, copies its
 * metadata straight into fields and passes Data to SavedReportSettingsDeserializer.FromXml. Save
 * stamps the logged-in user, after which the CSLA data portal runs DataPortal_Insert or
 * DataPortal_Update, and both copy the stored record's metadata back.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Reflection;
using System.Text;

using log4net;

using Csla;
using Csla.Validation;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Serializable so that the CSLA data portal and Clone, which copy the object by serialization,
	/// can move it. The generic argument ReportPurchasingTaxParam is the type that Save returns and
	/// that the criteria and logger are keyed to.
	/// </summary>
	[Serializable()]
	public class GenReportPurchasingTaxParam : RenrenexBusinessBase<ReportPurchasingTaxParam>, IReportParam
	{
		#region Business Properties and Methods

		#region Properties

		/// <summary>
		/// Static logger keyed to the ReportPurchasingTaxParam type and shared by every instance.
		/// </summary>
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportPurchasingTaxParam));

		/// <summary>
		/// Key of the backing SavedReportSettings record. It stays zero until a fetch, insert or
		/// update copies the record's id in through UpdateMetadataFromSavedReportSettings.
		/// DataPortal_UpdateBody and DataPortal_DeleteSelf use it to find the record, and
		/// GetIdValue returns it as the object's identity.
		/// </summary>
		protected int _SavedReportSettingsId;
		/// <summary>
		/// Marks the property as primary key and identity for data-binding tools. There is no
		/// setter, so only the metadata copy changes the value.
		/// </summary>
		[System.ComponentModel.DataObjectFieldAttribute(true, true)]
		public virtual int SavedReportSettingsId
		{
			get { return _SavedReportSettingsId; }
		}

		/// <summary>
		/// Eight-byte buffer exposed read-only; no member of this class assigns it after
		/// construction.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
		}

		/// <summary>
		/// Id of the last user to modify the record. GenDoBeforeSave overwrites the field with the
		/// logged-in user before every save. Loading copies it from the record through the field,
		/// so neither path raises a change notification.
		/// </summary>
		protected int _LastModUserId = 0;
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
		/// Last-modified date, filled from the saved record on load and after insert or update. The
		/// setter notifies only when the new SmartDate differs from the current one.
		/// </summary>
		protected SmartDate _LastModDttm = new SmartDate();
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
		/// Persisted as a field of the saved record rather than in the XML. SetStaticDefaultValues
		/// turns it on for every new instance.
		/// </summary>
		protected bool _IsAutoSave = false;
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
		/// Page orientation flag, persisted like IsAutoSave as a record field. It defaults to
		/// false.
		/// </summary>
		protected bool _IsLandscape = false;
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

		protected string _ReportDescription = string.Empty;
		public virtual string ReportDescription
		{
			get { return _ReportDescription; }
			set
			{
				// Null is stored as empty, so the getter never returns null, and setting null over
				// an empty description raises nothing.
				if (value == null) { value = string.Empty; }
				if (_ReportDescription != value)
				{
					_ReportDescription = value;
					// Any real change made through this setter marks the description as typed by
					// hand. UpdateMetadataFromSavedReportSettings writes the field directly, so
					// loading does not set this flag.
					_IsManualDescription = true;
					PropertyHasChanged("ReportDescription");
				}
			}
		}

		/// <summary>
		/// Applies a generated description and then clears the manual flag. The order matters: the
		/// ReportDescription setter has just set the flag to true, so swapping the two lines would
		/// leave it true. If the text equals the current description, the setter does nothing and
		/// only the flag is cleared.
		/// </summary>
		protected virtual void SetAutoDescription(string newDescription)
		{
			this.ReportDescription = newDescription;
			this.IsManualDescription = false;
		}

		/// <summary>
		/// Selected status codes. The setter compares list references, so adding to or removing
		/// from the returned list in place raises no change notification; only assigning a
		/// different list instance does.
		/// </summary>
		protected List<int> _FilterByPoStatus = new List<int>();
		public virtual List<int> FilterByPoStatus
		{
			get { return _FilterByPoStatus; }
			set
			{
				if (_FilterByPoStatus != value)
				{
					_FilterByPoStatus = value;
					// Filter properties report changes through NonPersistentPropertyHasChanged,
					// while the Show and Enable column flags further down use PropertyHasChanged.
					NonPersistentPropertyHasChanged("FilterByPoStatus");
				}
			}
		}

		/// <summary>
		/// The date range setters have no equality check. Assigning the same instance again still
		/// stores it and raises a notification.
		/// </summary>
		protected DateRange _FilterByPoDate = new DateRange();
		public virtual DateRange FilterByPoDate
		{
			get { return _FilterByPoDate; }
			set
			{
				_FilterByPoDate = value;
				NonPersistentPropertyHasChanged("FilterByPoDate");
			}
		}

		protected DateRange _FilterByPoDatePaid = new DateRange();
		public virtual DateRange FilterByPoDatePaid
		{
			get { return _FilterByPoDatePaid; }
			set
			{
				_FilterByPoDatePaid = value;
				NonPersistentPropertyHasChanged("FilterByPoDatePaid");
			}
		}

		/// <summary>
		/// Null means no location is chosen. The test compares both the value and HasValue, so a
		/// move between null and zero counts as a change. For example, with old null and new 0,
		/// both defaults are 0, but HasValue is false against true, so the value is stored and a
		/// notification is raised.
		/// </summary>
		protected int? _FilterByPoLocationId;
		public virtual int? FilterByPoLocationId
		{
			get { return _FilterByPoLocationId; }
			set
			{
				if (_FilterByPoLocationId.GetValueOrDefault() != value.GetValueOrDefault() || (_FilterByPoLocationId.HasValue != value.HasValue))
				{
					_FilterByPoLocationId = value;
					NonPersistentPropertyHasChanged("FilterByPoLocationId");
				}
			}
		}

		/// <summary>
		/// The PO custom-field text filters fold null to empty like ReportDescription, so the empty
		/// string is the stored "not set" state and is what ToXml writes for it.
		/// </summary>
		protected string _FilterByPoCustom1 = string.Empty;
		public virtual string FilterByPoCustom1
		{
			get { return _FilterByPoCustom1; }
			set
			{
				if (value == null) { value = string.Empty; }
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
				if (value == null) { value = string.Empty; }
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
				if (value == null) { value = string.Empty; }
				if (_FilterByPoCustom3 != value)
				{
					_FilterByPoCustom3 = value;
					NonPersistentPropertyHasChanged("FilterByPoCustom3");
				}
			}
		}

		/// <summary>
		/// The vendor, payment-terms, currency and tax-code id filters use the same nullable
		/// comparison as FilterByPoLocationId, so null and 0 stay distinct.
		/// </summary>
		protected int? _FilterByPoVendorId;
		public virtual int? FilterByPoVendorId
		{
			get { return _FilterByPoVendorId; }
			set
			{
				if (_FilterByPoVendorId.GetValueOrDefault() != value.GetValueOrDefault() || (_FilterByPoVendorId.HasValue != value.HasValue))
				{
					_FilterByPoVendorId = value;
					NonPersistentPropertyHasChanged("FilterByPoVendorId");
				}
			}
		}

		protected int? _FilterByPoPaymentTermsId;
		public virtual int? FilterByPoPaymentTermsId
		{
			get { return _FilterByPoPaymentTermsId; }
			set
			{
				if (_FilterByPoPaymentTermsId.GetValueOrDefault() != value.GetValueOrDefault() || (_FilterByPoPaymentTermsId.HasValue != value.HasValue))
				{
					_FilterByPoPaymentTermsId = value;
					NonPersistentPropertyHasChanged("FilterByPoPaymentTermsId");
				}
			}
		}

		protected int? _FilterByPoCurrencyId;
		public virtual int? FilterByPoCurrencyId
		{
			get { return _FilterByPoCurrencyId; }
			set
			{
				if (_FilterByPoCurrencyId.GetValueOrDefault() != value.GetValueOrDefault() || (_FilterByPoCurrencyId.HasValue != value.HasValue))
				{
					_FilterByPoCurrencyId = value;
					NonPersistentPropertyHasChanged("FilterByPoCurrencyId");
				}
			}
		}

		protected int? _FilterByPoOrderTaxCodeId;
		public virtual int? FilterByPoOrderTaxCodeId
		{
			get { return _FilterByPoOrderTaxCodeId; }
			set
			{
				if (_FilterByPoOrderTaxCodeId.GetValueOrDefault() != value.GetValueOrDefault() || (_FilterByPoOrderTaxCodeId.HasValue != value.HasValue))
				{
					_FilterByPoOrderTaxCodeId = value;
					NonPersistentPropertyHasChanged("FilterByPoOrderTaxCodeId");
				}
			}
		}

		/// <summary>
		/// Ten vendor custom-field filters follow. Each folds null to empty and notifies only when
		/// the text really changes.
		/// </summary>
		protected string _FilterByVendorCustom1 = string.Empty;
		public virtual string FilterByVendorCustom1
		{
			get { return _FilterByVendorCustom1; }
			set
			{
				if (value == null) { value = string.Empty; }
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
				if (value == null) { value = string.Empty; }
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
				if (value == null) { value = string.Empty; }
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
				if (value == null) { value = string.Empty; }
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
				if (value == null) { value = string.Empty; }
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
				if (value == null) { value = string.Empty; }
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
				if (value == null) { value = string.Empty; }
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
				if (value == null) { value = string.Empty; }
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
				if (value == null) { value = string.Empty; }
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
				if (value == null) { value = string.Empty; }
				if (_FilterByVendorCustom10 != value)
				{
					_FilterByVendorCustom10 = value;
					NonPersistentPropertyHasChanged("FilterByVendorCustom10");
				}
			}
		}

		/// <summary>
		/// The title is written both into the saved record's Name by UpdateReportSettings and into
		/// the XML by ToXml. The constructor sets the field directly to the report's display name,
		/// so no notification fires then.
		/// </summary>
		protected string _ReportTitle = string.Empty;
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
		/// Ids of the search criteria currently shown. This is a plain property with no change
		/// notification and no null check. ToXml writes it as the last element.
		/// </summary>
		protected List<int> _ShownSearchCriteria = new List<int>();
		public List<int> ShownSearchCriteria
		{
			get { return _ShownSearchCriteria; }
			set { _ShownSearchCriteria = value; }
		}

		/// <summary>
		/// Plain flag with no change notification. UpdateReportSettings saves it as a record field,
		/// and the metadata copy restores it.
		/// </summary>
		protected bool _ShowFullOptions;
		public bool ShowFullOptions
		{
			get { return _ShowFullOptions; }
			set { _ShowFullOptions = value; }
		}

		/// <summary>
		/// True when ReportDescription was entered directly rather than through SetAutoDescription.
		/// It is saved both as a record field and in the XML.
		/// </summary>
		protected bool _IsManualDescription;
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
		/// Grouping choice as a plain int with no range check here. SetStaticDefaultValues sets it
		/// to 1.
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
		/// First of three sort levels. Null means no value is set. SortBy1 defaults to 3, and
		/// SortBy2 and SortBy3 start and stay null unless set.
		/// </summary>
		protected int? _SortBy1;
		public virtual int? SortBy1
		{
			get { return _SortBy1; }
			set
			{
				if (_SortBy1.GetValueOrDefault() != value.GetValueOrDefault() || (_SortBy1.HasValue != value.HasValue))
				{
					_SortBy1 = value;
					NonPersistentPropertyHasChanged("SortBy1");
				}
			}
		}

		protected int? _SortBy2;
		public virtual int? SortBy2
		{
			get { return _SortBy2; }
			set
			{
				if (_SortBy2.GetValueOrDefault() != value.GetValueOrDefault() || (_SortBy2.HasValue != value.HasValue))
				{
					_SortBy2 = value;
					NonPersistentPropertyHasChanged("SortBy2");
				}
			}
		}

		protected int? _SortBy3;
		public virtual int? SortBy3
		{
			get { return _SortBy3; }
			set
			{
				if (_SortBy3.GetValueOrDefault() != value.GetValueOrDefault() || (_SortBy3.HasValue != value.HasValue))
				{
					_SortBy3 = value;
					NonPersistentPropertyHasChanged("SortBy3");
				}
			}
		}

		/// <summary>
		/// Each report column has a Show flag, which ToXml writes and which UpdateShownColumns and
		/// GetShownColumns map to a numeric id (this one is id 1). The field initializer makes
		/// every Show flag true, but SetStaticDefaultValues then turns most of them off.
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
		/// Each Enable flag pairs with a Show flag of the same column. ToXml does not write Enable
		/// flags, and neither column-mapping method touches them, so each begins at true on every
		/// instance.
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

		/// <summary>
		/// Column id 2, shown by default.
		/// </summary>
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
		/// Column id 3, shown by default.
		/// </summary>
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
		/// Column id 4, hidden by default. Ids 5 to 8 that follow are hidden by default too.
		/// </summary>
		protected bool _ShowDatePaid = true;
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

		protected bool _EnableShowDatePaid = true;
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

		protected bool _ShowTaxingSchemeName = true;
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

		protected bool _EnableShowTaxingSchemeName = true;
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

		/// <summary>
		/// Column id 9, the last of the order-level columns and shown by default.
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
		/// PO custom columns take ids 10 to 12 and are hidden by default.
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
		/// Vendor custom columns take ids 13 to 22 in order and are all hidden by default.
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
		/// The CuH columns take ids 23 to 27. Subtotal, both taxes and extra default to shown, and
		/// ShowCuHTotal defaults to hidden.
		/// </summary>
		protected bool _ShowCuHSubtotal = true;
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

		protected bool _EnableShowCuHSubtotal = true;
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

		protected bool _ShowCuHTax1 = true;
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

		protected bool _EnableShowCuHTax1 = true;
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

		protected bool _ShowCuHTax2 = true;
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

		protected bool _EnableShowCuHTax2 = true;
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

		/// <summary>
		/// The CuF columns take ids 28 to 32 and all default to hidden.
		/// </summary>
		protected bool _ShowCuFSubtotal = true;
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

		protected bool _EnableShowCuFSubtotal = true;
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

		protected bool _ShowCuFTax1 = true;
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

		protected bool _EnableShowCuFTax1 = true;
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

		protected bool _ShowCuFTax2 = true;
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

		protected bool _EnableShowCuFTax2 = true;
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

		#endregion

		#region UpdateShownColumns Methods

		/// <summary>
		/// Sets every Show flag from a list of column ids: a flag is on exactly when its id
		/// appears. For example, {1, 3, 9} leaves only ShowOrderNumber, ShowOrderDate and
		/// ShowCurrencyId on and clears the other 29. An empty list hides every column, duplicates
		/// are harmless, and ids outside 1 to 32 are ignored. A null list throws on the first
		/// Contains call, before any flag changes. Each assignment goes through the property
		/// setter, so only flags that actually flip raise a change.
		/// </summary>
		public void UpdateShownColumns(List<int> selectedColumns)
		{
			this.ShowOrderNumber = selectedColumns.Contains(1);
			this.ShowVendorName = selectedColumns.Contains(2);
			this.ShowOrderDate = selectedColumns.Contains(3);
			this.ShowDatePaid = selectedColumns.Contains(4);
			this.ShowLocation = selectedColumns.Contains(5);
			this.ShowVendorOrderNumber = selectedColumns.Contains(6);
			this.ShowTaxingSchemeName = selectedColumns.Contains(7);
			this.ShowPaymentTerms = selectedColumns.Contains(8);
			this.ShowCurrencyId = selectedColumns.Contains(9);
			this.ShowPoCustom1 = selectedColumns.Contains(10);
			this.ShowPoCustom2 = selectedColumns.Contains(11);
			this.ShowPoCustom3 = selectedColumns.Contains(12);
			this.ShowVendorCustom1 = selectedColumns.Contains(13);
			this.ShowVendorCustom2 = selectedColumns.Contains(14);
			this.ShowVendorCustom3 = selectedColumns.Contains(15);
			this.ShowVendorCustom4 = selectedColumns.Contains(16);
			this.ShowVendorCustom5 = selectedColumns.Contains(17);
			this.ShowVendorCustom6 = selectedColumns.Contains(18);
			this.ShowVendorCustom7 = selectedColumns.Contains(19);
			this.ShowVendorCustom8 = selectedColumns.Contains(20);
			this.ShowVendorCustom9 = selectedColumns.Contains(21);
			this.ShowVendorCustom10 = selectedColumns.Contains(22);
			this.ShowCuHSubtotal = selectedColumns.Contains(23);
			this.ShowCuHTax1 = selectedColumns.Contains(24);
			this.ShowCuHTax2 = selectedColumns.Contains(25);
			this.ShowCuHExtra = selectedColumns.Contains(26);
			this.ShowCuHTotal = selectedColumns.Contains(27);
			this.ShowCuFSubtotal = selectedColumns.Contains(28);
			this.ShowCuFTax1 = selectedColumns.Contains(29);
			this.ShowCuFTax2 = selectedColumns.Contains(30);
			this.ShowCuFExtra = selectedColumns.Contains(31);
			this.ShowCuFTotal = selectedColumns.Contains(32);
		}

		/// <summary>
		/// Inverse of UpdateShownColumns. It returns the ids of the shown columns in ascending
		/// order, so passing the result back in restores the same flags. With the constructor
		/// defaults it returns {1, 2, 3, 9, 23, 24, 25, 26}. Each call returns a new list, so
		/// callers may change it freely.
		/// </summary>
		public List<int> GetShownColumns()
		{
			List<int> selectedColumns = new List<int>();

			if (ShowOrderNumber) { selectedColumns.Add(1); }
			if (ShowVendorName) { selectedColumns.Add(2); }
			if (ShowOrderDate) { selectedColumns.Add(3); }
			if (ShowDatePaid) { selectedColumns.Add(4); }
			if (ShowLocation) { selectedColumns.Add(5); }
			if (ShowVendorOrderNumber) { selectedColumns.Add(6); }
			if (ShowTaxingSchemeName) { selectedColumns.Add(7); }
			if (ShowPaymentTerms) { selectedColumns.Add(8); }
			if (ShowCurrencyId) { selectedColumns.Add(9); }
			if (ShowPoCustom1) { selectedColumns.Add(10); }
			if (ShowPoCustom2) { selectedColumns.Add(11); }
			if (ShowPoCustom3) { selectedColumns.Add(12); }
			if (ShowVendorCustom1) { selectedColumns.Add(13); }
			if (ShowVendorCustom2) { selectedColumns.Add(14); }
			if (ShowVendorCustom3) { selectedColumns.Add(15); }
			if (ShowVendorCustom4) { selectedColumns.Add(16); }
			if (ShowVendorCustom5) { selectedColumns.Add(17); }
			if (ShowVendorCustom6) { selectedColumns.Add(18); }
			if (ShowVendorCustom7) { selectedColumns.Add(19); }
			if (ShowVendorCustom8) { selectedColumns.Add(20); }
			if (ShowVendorCustom9) { selectedColumns.Add(21); }
			if (ShowVendorCustom10) { selectedColumns.Add(22); }
			if (ShowCuHSubtotal) { selectedColumns.Add(23); }
			if (ShowCuHTax1) { selectedColumns.Add(24); }
			if (ShowCuHTax2) { selectedColumns.Add(25); }
			if (ShowCuHExtra) { selectedColumns.Add(26); }
			if (ShowCuHTotal) { selectedColumns.Add(27); }
			if (ShowCuFSubtotal) { selectedColumns.Add(28); }
			if (ShowCuFTax1) { selectedColumns.Add(29); }
			if (ShowCuFTax2) { selectedColumns.Add(30); }
			if (ShowCuFExtra) { selectedColumns.Add(31); }
			if (ShowCuFTotal) { selectedColumns.Add(32); }
			return selectedColumns;
		}

		#endregion

		/// <summary>
		/// Data-portal criteria that either names a saved record by id or carries an already loaded
		/// record.
		/// </summary>
		[Serializable()]
		protected class Criteria : CriteriaBase {
			protected int _id;
			public int Id
			{
				get { return _id; }
			}

			protected SavedReportSettings _savedReport;

			/// <summary>
			/// Used for fetching by id and by DataPortal_DeleteSelf. SavedReport stays null, so
			/// DataPortal_FetchBody loads the record by this id.
			/// </summary>
			public Criteria(int id) : base(typeof(ReportPurchasingTaxParam))
			{
				_id = id;
			}

			/// <summary>
			/// Carries a record the caller already holds. Id stays zero here, so this form suits
			/// fetching but not DataPortal_DeleteBody, which reads only Id.
			/// </summary>
			public Criteria(SavedReportSettings s) : base(typeof(ReportPurchasingTaxParam))
			{
				_savedReport = s;
			}

			public SavedReportSettings SavedReport { get { return _savedReport; } }
		}

		#endregion

		#region RenrenexBusinessBase Methods

		/// <summary>
		/// Names of the filterable properties, spelled exactly like the property names and like the
		/// element names ToXml writes, and in the same order. A renamed filter must be renamed in
		/// all three places.
		/// </summary>
		public virtual List<string> GetFilterByOptions()
		{
			return new List<string>() {
				"FilterByPoStatus",
				"FilterByPoDate",
				"FilterByPoDatePaid",
				"FilterByPoLocationId",
				"FilterByPoCustom1",
				"FilterByPoCustom2",
				"FilterByPoCustom3",
				"FilterByPoVendorId",
				"FilterByPoPaymentTermsId",
				"FilterByPoCurrencyId",
				"FilterByPoOrderTaxCodeId",
				"FilterByVendorCustom1",
				"FilterByVendorCustom2",
				"FilterByVendorCustom3",
				"FilterByVendorCustom4",
				"FilterByVendorCustom5",
				"FilterByVendorCustom6",
				"FilterByVendorCustom7",
				"FilterByVendorCustom8",
				"FilterByVendorCustom9",
				"FilterByVendorCustom10"
			};
		}

		/// <summary>
		/// Returns a new empty list on each call, so no filter is preselected, and callers may add
		/// to the result.
		/// </summary>
		public virtual List<string> GetDefaultFilterByOptions()
		{
			List<string> filters = new List<string>();
			return filters;
		}

		/// <summary>
		/// Copies this object's state into a saved record: display fields, a fixed report type, the
		/// current software version and the full XML from ToXml. The record is changed in place and
		/// not saved here; the insert and update bodies save it.
		/// </summary>
		public virtual void UpdateReportSettings(SavedReportSettings s)
		{
			s.Name = ReportTitle;
			s.Description = ReportDescription;
			s.IsManualDescription = IsManualDescription;
			s.SoftwareVersion = InFlowConstants.SoftwareVersion;
			// This literal must match the check in UpdateFromSavedReportSettings, or records
			// written here cannot be loaded back.
			s.ReportType = "PurchasingTax";
			s.IsAutoSave = this.IsAutoSave;
			s.IsLandscape = this.IsLandscape;
			s.ShowFullOptions = this.ShowFullOptions;
			// Done last, so Data reflects all property values as they are at the moment of the
			// call.
			s.Data = this.ToXml();
		}

		/// <summary>
		/// Rejects a record whose ReportType is not "PurchasingTax" by throwing OperationException
		/// before changing anything. Otherwise it copies the metadata first and then lets FromXml
		/// apply Data. Because ToXml also writes the title, description and manual flag, any of
		/// those values that FromXml sets are applied after the metadata copy.
		/// </summary>
		public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
		{
			if (s.ReportType != "PurchasingTax") { throw new OperationException("Error loading report settings", "Saved report settings have an invalid type"); }
			UpdateMetadataFromSavedReportSettings(s);
			SavedReportSettingsDeserializer.FromXml(this, s.Data);
		}

		/// <summary>
		/// Writes the backing fields directly, not the properties. No change notifications fire,
		/// and the ReportDescription setter does not get the chance to turn the manual flag on.
		/// Each field here, including the id, comes from the record's own values.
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
		}

		/// <summary>
		/// Builds a new, unsaved record filled from this object; DataPortal_InsertBody uses it to
		/// create the stored record.
		/// </summary>
		public virtual SavedReportSettings GetReportSettings()
		{
			SavedReportSettings savedReportSettings = SavedReportSettings.NewSavedReportSettings();
			UpdateReportSettings(savedReportSettings);
			return savedReportSettings;
		}

		/// <summary>
		/// Serializes the filters, title, description, manual flag, grouping, sort levels, every
		/// Show flag and ShownSearchCriteria, in that order, as child elements of a
		/// SavedReportSettings root. The XML is written to an in-memory UTF-8 stream and read back
		/// as a string. SavedReportSettingsDeserializer writes each element from the value passed
		/// with the matching name.
		/// </summary>
		public virtual string ToXml()
		{
			using (System.IO.MemoryStream memStream = new System.IO.MemoryStream())
			{
				System.Xml.XmlTextWriter xmlWriter = new System.Xml.XmlTextWriter(memStream, System.Text.UTF8Encoding.UTF8);
				xmlWriter.WriteStartDocument();
				xmlWriter.WriteStartElement("SavedReportSettings");
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoStatus, "FilterByPoStatus", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoDate, "FilterByPoDate", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoDatePaid, "FilterByPoDatePaid", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoLocationId, "FilterByPoLocationId", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoCustom1, "FilterByPoCustom1", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoCustom2, "FilterByPoCustom2", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoCustom3, "FilterByPoCustom3", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoVendorId, "FilterByPoVendorId", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoPaymentTermsId, "FilterByPoPaymentTermsId", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoCurrencyId, "FilterByPoCurrencyId", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoOrderTaxCodeId, "FilterByPoOrderTaxCodeId", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom1, "FilterByVendorCustom1", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom2, "FilterByVendorCustom2", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom3, "FilterByVendorCustom3", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom4, "FilterByVendorCustom4", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom5, "FilterByVendorCustom5", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom6, "FilterByVendorCustom6", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom7, "FilterByVendorCustom7", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom8, "FilterByVendorCustom8", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom9, "FilterByVendorCustom9", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByVendorCustom10, "FilterByVendorCustom10", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportTitle, "ReportTitle", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportDescription, "ReportDescription", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.IsManualDescription, "IsManualDescription", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.GroupBy, "GroupBy", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy1, "SortBy1", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy2, "SortBy2", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy3, "SortBy3", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowOrderNumber, "ShowOrderNumber", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorName, "ShowVendorName", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowOrderDate, "ShowOrderDate", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowDatePaid, "ShowDatePaid", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowLocation, "ShowLocation", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorOrderNumber, "ShowVendorOrderNumber", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowTaxingSchemeName, "ShowTaxingSchemeName", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPaymentTerms, "ShowPaymentTerms", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCurrencyId, "ShowCurrencyId", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPoCustom1, "ShowPoCustom1", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPoCustom2, "ShowPoCustom2", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPoCustom3, "ShowPoCustom3", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom1, "ShowVendorCustom1", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom2, "ShowVendorCustom2", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom3, "ShowVendorCustom3", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom4, "ShowVendorCustom4", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom5, "ShowVendorCustom5", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom6, "ShowVendorCustom6", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom7, "ShowVendorCustom7", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom8, "ShowVendorCustom8", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom9, "ShowVendorCustom9", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowVendorCustom10, "ShowVendorCustom10", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHSubtotal, "ShowCuHSubtotal", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHTax1, "ShowCuHTax1", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHTax2, "ShowCuHTax2", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHExtra, "ShowCuHExtra", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHTotal, "ShowCuHTotal", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFSubtotal, "ShowCuFSubtotal", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFTax1, "ShowCuFTax1", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFTax2, "ShowCuFTax2", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFExtra, "ShowCuFExtra", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFTotal, "ShowCuFTotal", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShownSearchCriteria, "ShownSearchCriteria", xmlWriter);
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndDocument();
				// Flushing before the stream is rewound is needed: the writer buffers output, and
				// without the flush the reader would see missing or partial XML.
				xmlWriter.Flush();
				// The writer left the position at the end, so it is reset to the start; otherwise
				// ReadToEnd would return an empty string.
				memStream.Position = 0;
				using (System.IO.StreamReader xmlReader = new System.IO.StreamReader(memStream, System.Text.UTF8Encoding.UTF8))
				{
					return xmlReader.ReadToEnd();
				}
			}
		}

		/// <summary>
		/// Subscribes the handler from DoGetPropertyChangedEventHandler to PropertyChanged. That
		/// hook returns null here, so nothing is attached unless an override supplies a handler.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			System.ComponentModel.PropertyChangedEventHandler eh = DoGetPropertyChangedEventHandler();
			if (eh != null) { this.PropertyChanged += eh; }
		}

		protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		/// <summary>
		/// Deserialization does not run the constructor, so a copy produced by the data portal or
		/// by Clone attaches the hook's handler again here.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
		}

		/// <summary>
		/// No authorization rules are added, and each Can method below returns true, so every
		/// caller may add, get, edit and delete.
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}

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

		/// <summary>
		/// Protected, so instances come from the data portal or a subclass. Defaults are set first,
		/// then the change handler is attached, so the many setter calls in SetStaticDefaultValues
		/// run before any hook handler is listening. Validation rules are checked last, against the
		/// defaulted state.
		/// </summary>
		protected GenReportPurchasingTaxParam()
		{
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			this.ValidationRules.CheckRules();
		}

		/// <summary>
		/// Returns a serialization-based deep copy through CSLA Clone, typed as the
		/// report-parameter interface.
		/// </summary>
		public IReportParam CloneReportParam()
		{
			return base.Clone();
		}

		#region Save Methods

		/// <summary>
		/// Sets the last-modifier id and runs the DoBeforeSave hook, then lets CSLA save, which
		/// routes to DataPortal_Insert or DataPortal_Update. The after-save hook runs on the object
		/// that base.Save returns, not on this instance.
		/// </summary>
		public override ReportPurchasingTaxParam Save()
		{
			GenDoBeforeSave();

			try
			{
				ReportPurchasingTaxParam saved = base.Save();
				saved.GenDoAfterSave();
				return saved;
			}
			catch (Csla.Validation.ValidationException valEx)
			{
				// Attaches this object to the exception before rethrowing, so a handler can tell
				// which object failed validation. A bare throw keeps the original stack trace.
				valEx.Data["BusinessObject"] = this;
				throw;
			}
		}

		/// <summary>
		/// Interface form of Save. Callers must use the returned object, since Save gives back the
		/// result of the data portal call.
		/// </summary>
		public IReportParam SaveReportParam()
		{
			return this.Save();
		}

		#endregion

		#region GenDoBefore/AfterSave/etc. Methods

		/// <summary>
		/// Writes the field directly, so setting the user id raises no change notification. This
		/// runs before the subclass hook.
		/// </summary>
		internal virtual void GenDoBeforeSave()
		{
			this._LastModUserId = CurrentSession.LoggedInUserId;
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave()
		{
			DoAfterSave();
		}

		/// <summary>
		/// Empty hooks for subclasses to override: one runs before the base save and one runs on
		/// the saved result.
		/// </summary>
		internal virtual void DoBeforeSave()
		{
		}

		internal virtual void DoAfterSave()
		{
		}

		#endregion

		#region Gen'd Methods

		/// <summary>
		/// Empty post-load hook for subclasses; no member of this class calls it.
		/// </summary>
		public virtual void UpdateDataAfterLoading()
		{
		}

		/// <summary>
		/// Copies the current broken rules into a new list, so callers can extend or change it
		/// without touching the rules collection. With AddBusinessRules empty here, any entries
		/// come from elsewhere.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> fullViolations = new List<BrokenRule>();
			fullViolations.AddRange(BrokenRulesCollection);
			return fullViolations;
		}

		#endregion

		#region Business Rules

		/// <summary>
		/// No business rules are registered, so CheckRules has nothing from this class to evaluate.
		/// </summary>
		protected override void AddBusinessRules()
		{
		}

		#endregion

		#region Factory Methods

		/// <summary>
		/// RunLocal makes creation run in the caller's process without a round trip. The static
		/// defaults are already in place from the constructor, so this only applies the
		/// DoSetDefaultValues hook and rechecks the rules.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			this.ValidationRules.CheckRules();
		}

		/// <summary>
		/// Empty hook for per-instance defaults on create, run after the static defaults from the
		/// constructor.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{	
		}

		/// <summary>
		/// Sets the title field directly to the display name of the PurchasingTax report, then the
		/// default column choice, grouping, sort and layout flags. The column and layout values go
		/// through the setters, so those that differ from the field initializers raise
		/// PropertyHasChanged during construction. ShowFullOptions has no notification.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
			#region Set Column Defaults

			this._ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.PurchasingTax);

			// Columns to Show
			this.ShowOrderNumber = true;
			this.ShowVendorName = true;
			this.ShowOrderDate = true;
			this.ShowDatePaid = false;
			this.ShowLocation = false;
			this.ShowVendorOrderNumber = false;
			this.ShowTaxingSchemeName = false;
			this.ShowPaymentTerms = false;
			this.ShowCurrencyId = true;
			this.ShowPoCustom1 = false;
			this.ShowPoCustom2 = false;
			this.ShowPoCustom3 = false;
			this.ShowVendorCustom1 = false;
			this.ShowVendorCustom2 = false;
			this.ShowVendorCustom3 = false;
			this.ShowVendorCustom4 = false;
			this.ShowVendorCustom5 = false;
			this.ShowVendorCustom6 = false;
			this.ShowVendorCustom7 = false;
			this.ShowVendorCustom8 = false;
			this.ShowVendorCustom9 = false;
			this.ShowVendorCustom10 = false;
			this.ShowCuHSubtotal = true;
			this.ShowCuHTax1 = true;
			this.ShowCuHTax2 = true;
			this.ShowCuHExtra = true;
			this.ShowCuHTotal = false;
			this.ShowCuFSubtotal = false;
			this.ShowCuFTax1 = false;
			this.ShowCuFTax2 = false;
			this.ShowCuFExtra = false;
			this.ShowCuFTotal = false;

			// Group By's
			this.GroupBy = 1;

			// Sort By's
			this.SortBy1 = 3;

			#endregion

			this.IsAutoSave = true;
			this.IsLandscape = false;
			this.ShowFullOptions = false;
		}

		/// <summary>
		/// CSLA uses this value as the object's identity; it is zero for a record that has not yet
		/// been inserted.
		/// </summary>
		protected override object GetIdValue()
		{
			return _SavedReportSettingsId;
		}

		/// <summary>
		/// Parser that turns SqlException into application exceptions in the data portal methods.
		/// Overridable per subclass.
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// Loads the settings and normalizes failures. A ServerReturnedException passes through
		/// unchanged, a SqlException is converted by the parser, and any other exception is wrapped
		/// once with its message. Rules are checked only after a successful load.
		/// </summary>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try
			{
				DataPortal_FetchBody(criteria);
			}
			catch (Exception ex)
			{
				if (ex is ServerReturnedException) { throw; } //Do not double wrap
				if (ex is SqlException) { throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this); }
				throw new ServerReturnedException(ex.Message, ex);
			}
			this.ValidationRules.CheckRules();
		}

		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{

			// A record carried in the criteria is used as is; only when there is none is it
			// fetched by Id.
			SavedReportSettings savedReport = criteria.SavedReport;
			if (savedReport == null)
			{
				savedReport = SavedReportSettings.GetSavedReportSettings(criteria.Id);
			}
			UpdateFromSavedReportSettings(savedReport);
		}

		/// <summary>
		/// Runs inside a TransactionScope, so the save of the settings record is committed or
		/// rolled back as a whole.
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
				if (ex is ServerReturnedException) { throw; } //Do not double wrap
				if (ex is SqlException) { throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this); }
				throw new ServerReturnedException(ex.Message, ex);
			}
		}

		protected virtual void DataPortal_InsertBody()
		{
			// A new record is built from the current state; its save result replaces the local
			// variable, because the stored copy is what gets returned.
			SavedReportSettings savedReportSettings = GetReportSettings();
			savedReportSettings = savedReportSettings.Save();
			// Copies the stored record's metadata back, which gives this object the record's
			// SavedReportSettingsId and modification data after the insert.
			UpdateMetadataFromSavedReportSettings(savedReportSettings);
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try
			{
				DataPortal_UpdateBody();
			}
			catch (Exception ex)
			{
				// Besides ServerReturnedException, a DataPortalException from the nested record
				// save also passes through without wrapping. SqlException is parsed and anything
				// else is wrapped.
				if (ex is ServerReturnedException || ex is DataPortalException) { throw; } //Do not double wrap
				if (ex is SqlException) { throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this); }
				throw new ServerReturnedException(ex.Message, ex);
			}
		}

		protected virtual void DataPortal_UpdateBody()
		{
			// The connection manager is scoped to the body by the using block and disposed when it
			// ends, including when an exception is thrown.
			using (ConnectionManager Cm = ConnectionManager.GetManager())
			{
				// Reloads the stored record by this object's id, overwrites its fields and Data
				// from the current state, saves it and then copies metadata from that same
				// instance.
				SavedReportSettings savedReportSettings = SavedReportSettings.GetSavedReportSettings(this._SavedReportSettingsId);
				UpdateReportSettings(savedReportSettings);
				savedReportSettings.Save();
				UpdateMetadataFromSavedReportSettings(savedReportSettings);
			}
		}

		/// <summary>
		/// Delegates to DataPortal_Delete with id-based criteria built from this object's key, so
		/// both delete paths share one error-handling body.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			DataPortal_Delete(new Criteria(this._SavedReportSettingsId));
		}

		/// <summary>
		/// Same exception handling as fetch and insert, run inside a TransactionScope.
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
				if (ex is ServerReturnedException) { throw; } //Do not double wrap
				if (ex is SqlException) { throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this); }
				throw new ServerReturnedException(ex.Message, ex);
			}
		}

		protected virtual void DataPortal_DeleteBody(Criteria criteria)
		{
			// Deletes only the SavedReportSettings record with the criteria's Id. Criteria built
			// from a record object carry Id zero.
			GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
		}

		#endregion
	}
}
