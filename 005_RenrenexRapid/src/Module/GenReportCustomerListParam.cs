/*
 * Holds the settings of a customer list report and saves them through a SavedReportSettings
 * record: filters, an inactive-customer option, group and sort keys, and Show/Enable flag pairs
 * for 32 report columns. Saving runs Save, then GenDoBeforeSave, then base.Save, which reaches
 * DataPortal_Insert or DataPortal_Update. Those copy metadata plus an XML body built by ToXml into
 * a SavedReportSettings, save that record, and copy its id and modification fields back. Loading
 * runs the other way: Fetch takes the record from the criteria or loads it by id, checks its
 * report type, copies the metadata fields, then hands the XML body to the deserializer. The
 * constructor applies static defaults before it attaches the change handler, and OnDeserialized
 * attaches the handler again after a clone or other deserialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml;
using System.IO;
using System.Text;
using System.Linq;
using System.Data.SqlClient;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Core;
using Csla.Validation;
using log4net;

namespace Renrenex.Rapid.Module {
	/// <summary>
	/// GenReportCustomerListParam (editable root object).<br />
	/// This is a generated base class of <see cref="ReportCustomerListParam"/> business object.
	/// </summary>
	[Serializable]
	public class GenReportCustomerListParam : RenrenexBusinessBase<ReportCustomerListParam>, IEditableBusinessObject, IReportParam {
		#region Business Properties and Methods
		#region FieldDeclarations
		/// <summary>
		/// Exposed by reference through Timestamp, so a caller holding the returned array sees any
		/// later writes to it and can also write into it.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		/// <summary>
		/// Id of the backing SavedReportSettings row. It is 0 until
		/// UpdateMetadataFromSavedReportSettings copies it in after a fetch, insert or update, and
		/// it is also the value that GetIdValue, DataPortal_UpdateBody and DataPortal_DeleteSelf
		/// use.
		/// </summary>
		protected int _SavedReportSettingsId;
		/// <summary>
		/// Gets the Saved Report Settings Id.
		/// </summary>
		/// <value>The Saved Report Settings Id.</value>
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int SavedReportSettingsId
		{
			// Read-only from outside. The field changes only inside
			// UpdateMetadataFromSavedReportSettings, so the id always reflects the last record
			// this object was loaded from or saved to.
			get { return _SavedReportSettingsId; }
		}

		/// <summary>
		/// Gets the Timestamp.
		/// </summary>
		/// <value>The Timestamp.</value>
		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
		}

		/// <summary>
		/// GenDoBeforeSave writes the logged-in user's id straight into this field before each
		/// save. After a successful insert or update, UpdateMetadataFromSavedReportSettings
		/// replaces it with the value the record reports.
		/// </summary>
		protected int _LastModUserId = 0;
		/// <summary>
		/// Gets and sets the Last Mod User Provider Id.
		/// </summary>
		/// <value>The Last Mod User Provider Id.</value>
		public virtual int LastModUserId
		{
			get { return _LastModUserId; }
			set
			{
				// Assigning the same value is skipped, so reapplying an unchanged value raises no
				// PropertyHasChanged call. Every setter below with a change test follows this
				// pattern.
				if (_LastModUserId != value)
				{
					_LastModUserId = value;
					PropertyHasChanged("LastModUserId");
				}
			}
		}

		/// <summary>
		/// SmartDate is CSLA's date wrapper. Its != operator decides whether a change is reported,
		/// and loading assigns the field directly from the record without any notification.
		/// </summary>
		protected SmartDate _LastModDttm;
		/// <summary>
		/// Gets and sets the Last Mod User Date Time.
		/// </summary>
		/// <value>The Last Mod User Date Time.</value>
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
		/// The field starts empty and the setter turns null into empty, so through the property the
		/// description reads as a string rather than null.
		/// </summary>
		protected string _ReportDescription = string.Empty;
		/// <summary>
		/// IsAutoSave and IsLandscape are stored as separate SavedReportSettings columns by
		/// UpdateReportSettings, not inside the XML body that ToXml produces.
		/// </summary>
		protected bool _IsAutoSave = false;
		protected bool _IsLandscape = false;
		/// <summary>
		/// In the filter fields, a null id means no id filter is set. The string filters start
		/// empty and their setters turn null into empty, so an empty string is the "no filter"
		/// value for them.
		/// </summary>
		protected int? _FilterByCustomerPricingSchemeId;
		protected int? _FilterByCustomerPaymentTermsId;
		protected int? _FilterByCustomerOrderTaxCodeId;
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
		/// <summary>
		/// Declared nullable, but SetStaticDefaultValues assigns false to the field during
		/// construction, so a new object starts with false rather than null.
		/// </summary>
		protected bool? _OptionShowInactiveCustomers;
		/// <summary>
		/// Replaced during construction by the display text of EnumReports.Enum.CustomerList.
		/// UpdateReportSettings stores it as the record's Name, and loading takes it back from
		/// there.
		/// </summary>
		protected string _ReportTitle = string.Empty;
		/// <summary>
		/// Set to true as a side effect of the ReportDescription setter. It goes back to false only
		/// through SetAutoDescription, a direct assignment, or loading stored settings.
		/// </summary>
		protected bool _IsManualDescription = false;
		/// <summary>
		/// GroupBy and SortBy1 become 1 through SetStaticDefaultValues. SortBy2 and SortBy3 stay
		/// null unless a caller or the loaded XML sets them.
		/// </summary>
		protected int _GroupBy = 0;
		protected int? _SortBy1;
		protected int? _SortBy2;
		protected int? _SortBy3;
		/// <summary>
		/// Codes of the search criteria shown on the form. ToXml writes them as the last entry of
		/// the XML body.
		/// </summary>
		protected List<int> _ShownSearchCriteria = new List<int>();
		/// <summary>
		/// Copied to the record's ShowFullOptions column on save and back from it on load. It is
		/// not part of the XML body.
		/// </summary>
		protected bool _ShowFullOptions = false;

		/// <summary>
		/// Gets and sets whether the report settings are saved automatically.
		/// </summary>
		/// <value>Whether the report settings are saved automatically.</value>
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
		/// Whether the report was saved as landscape (instead of portrait layout).
		/// </summary>
		/// <value>Whether the report uses the landscape layout.</value>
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
		/// Gets and sets the Report Description.
		/// </summary>
		/// <value>The Report Description.</value>
		public virtual string ReportDescription
		{
			// After null is normalized, the comparison below treats setting null on an empty
			// description as no change, so it neither notifies nor flips the manual flag.
			get { return _ReportDescription; }
			set
			{
				if (value == null) value = string.Empty;
				if (_ReportDescription != value)
				{
					_ReportDescription = value;
					// Any real change marks the description as hand-edited. The flag is set before
					// PropertyHasChanged, so handlers already see it. Writing the field directly
					// means IsManualDescription raises no notification of its own here.
					_IsManualDescription = true;
					PropertyHasChanged("ReportDescription");
					// When clients modify the auto-generated description manually, the report should save it as-is and not
					// continue to update the description based on the criteria.
					// This is a workaround to add an internal flag, IsManualDescription, that identifies whether the user modified the description
					// manually.
				}
			}
		}
		/// <summary>
		/// Applies a generated description without leaving it marked manual. The setter sets the
		/// flag to true first, so the reset has to come second: with the flag false,
		/// SetAutoDescription("All customers") leaves it false, while swapping the two lines would
		/// leave it true. If the text equals the current description, the setter does nothing and
		/// the flag is still cleared.
		/// </summary>
		protected virtual void SetAutoDescription(string newDescription) {
			ReportDescription = newDescription;
			IsManualDescription = false;
		}
		/// <summary>
		/// The filter properties hold search criteria. They are persisted only as entries of the
		/// XML body that ToXml builds, never as record columns.
		/// </summary>
		public virtual int? FilterByCustomerPricingSchemeId
		{
			get { return _FilterByCustomerPricingSchemeId; }
			set
			{
				// A change is reported when the values differ, including when exactly one side is
				// null. Null to null, or 5 to 5, raises nothing. Filter, option, title, group and
				// sort properties report through NonPersistentPropertyHasChanged, while the
				// metadata and Show properties use PropertyHasChanged.
				if ((_FilterByCustomerPricingSchemeId != value) ||
						((_FilterByCustomerPricingSchemeId != null) != (value != null)))
				{
					_FilterByCustomerPricingSchemeId = value;
					NonPersistentPropertyHasChanged("FilterByCustomerPricingSchemeId");
				}
			}
		}

		public virtual int? FilterByCustomerPaymentTermsId
		{
			get { return _FilterByCustomerPaymentTermsId; }
			set
			{
				if ((_FilterByCustomerPaymentTermsId != value) ||
						((_FilterByCustomerPaymentTermsId != null) != (value != null)))
				{
					_FilterByCustomerPaymentTermsId = value;
					NonPersistentPropertyHasChanged("FilterByCustomerPaymentTermsId");
				}
			}
		}

		public virtual int? FilterByCustomerOrderTaxCodeId
		{
			get { return _FilterByCustomerOrderTaxCodeId; }
			set
			{
				if ((_FilterByCustomerOrderTaxCodeId != value) ||
						((_FilterByCustomerOrderTaxCodeId != null) != (value != null)))
				{
					_FilterByCustomerOrderTaxCodeId = value;
					NonPersistentPropertyHasChanged("FilterByCustomerOrderTaxCodeId");
				}
			}
		}

		public virtual string FilterByCity
		{
			get { return _FilterByCity; }
			set
			{
				// Null becomes empty before the comparison, so null and "" count as the same
				// filter value and only a real text change is reported.
				if (value == null) value = string.Empty;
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
				if (value == null) value = string.Empty;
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
				if (value == null) value = string.Empty;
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
				if (value == null) value = string.Empty;
				if (_FilterByCountry != value)
				{
					_FilterByCountry = value;
					NonPersistentPropertyHasChanged("FilterByCountry");
				}
			}
		}

		/// <summary>
		/// The ten custom filter properties repeat this pattern. Each is listed by name in both
		/// GetFilterByOptions and ToXml, so adding or renaming one means editing both lists to
		/// match.
		/// </summary>
		public virtual string FilterByCustomerCustom1
		{
			get { return _FilterByCustomerCustom1; }
			set
			{
				if (value == null) value = string.Empty;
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
				if (value == null) value = string.Empty;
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
				if (value == null) value = string.Empty;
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
				if (value == null) value = string.Empty;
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
				if (value == null) value = string.Empty;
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
				if (value == null) value = string.Empty;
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
				if (value == null) value = string.Empty;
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
				if (value == null) value = string.Empty;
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
				if (value == null) value = string.Empty;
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
				if (value == null) value = string.Empty;
				if (_FilterByCustomerCustom10 != value)
				{
					_FilterByCustomerCustom10 = value;
					NonPersistentPropertyHasChanged("FilterByCustomerCustom10");
				}
			}
		}

		/// <summary>
		/// This option can hold true, false or null. ToXml writes whatever value is current, and
		/// the null-aware change test applies as for the id filters.
		/// </summary>
		public virtual bool? OptionShowInactiveCustomers
		{
			get { return _OptionShowInactiveCustomers; }
			set
			{
				if ((_OptionShowInactiveCustomers != value) ||
						((_OptionShowInactiveCustomers != null) != (value != null)))
				{
					_OptionShowInactiveCustomers = value;
					NonPersistentPropertyHasChanged("OptionShowInactiveCustomers");
				}
			}
		}


		/// <summary>
		/// Besides the XML entry, the title is stored as the record's Name on save and read back
		/// from Name on load.
		/// </summary>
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

		// When clients modify the auto-generated description manually, the report should save it as-is and not
		// continue to update the description based on the criteria.
		// This is a workaround to add an internal flag, IsManualDescription, that identifies whether the user modified the description
		// manually.
		public virtual bool IsManualDescription
		{
			get { return _IsManualDescription; }
			set
			{
				// A direct assignment raises its own notification here, unlike the silent flag
				// change made inside the ReportDescription setter.
				if (_IsManualDescription != value)
				{
					_IsManualDescription = value;
					NonPersistentPropertyHasChanged("IsManualDescription");
				}
			}
		}

		/// <summary>
		/// This is a plain int, so 0 is a real stored value here. The field starts at 0, and
		/// SetStaticDefaultValues moves it to 1 through this setter.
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
		/// SortBy1 to SortBy3 share the null-aware change test used by the id filters, and all
		/// three are written to the XML body, including when null.
		/// </summary>
		public virtual int? SortBy1
		{
			get { return _SortBy1; }
			set
			{
				if ((_SortBy1 != value) ||
						((_SortBy1 != null) != (value != null)))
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
				if ((_SortBy2 != value) ||
						((_SortBy2 != null) != (value != null)))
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
				if ((_SortBy3 != value) ||
						((_SortBy3 != null) != (value != null)))
				{
					_SortBy3 = value;
					NonPersistentPropertyHasChanged("SortBy3");
				}
			}
		}

		/// <summary>
		/// Gets or sets the list of criteria displayed in the search criteria
		/// part of the form
		/// </summary>
		public List<int> ShownSearchCriteria
		{
			// Returns the live list, not a copy. Callers that add or remove codes change what
			// ToXml writes next, with no change notification.
			get { return _ShownSearchCriteria; }
			// Replaces the list reference as given, without copying it and without any
			// notification.
			set { _ShownSearchCriteria = value; }
		}

		/// <summary>
		/// Gets or sets whether to show all options on the report
		/// </summary>
		public bool ShowFullOptions
		{
			get { return _ShowFullOptions; }
			// No notification and no change test. The value reaches storage only when
			// UpdateReportSettings next copies it onto a record.
			set { _ShowFullOptions = value; }
		}

		/// <summary>
		/// Gets the list of object properties that should be loaded/stored in the search criteria
		/// </summary>
		/// <returns></returns>
		public virtual List<string> GetFilterByOptions() {
			// Builds a fresh list on each call, so callers can modify the result without affecting
			// later calls. It names exactly 17 filter properties: three ids, four address fields
			// and ten custom fields. The inactive option, sort keys and group setting are not
			// included.
			return new List<string>(new string[] {
				"FilterByCustomerPricingSchemeId",
				"FilterByCustomerPaymentTermsId",
				"FilterByCustomerOrderTaxCodeId",
				"FilterByCity",
				"FilterByState",
				"FilterByPostalCode",
				"FilterByCountry",
				"FilterByCustomerCustom1",
				"FilterByCustomerCustom2",
				"FilterByCustomerCustom3",
				"FilterByCustomerCustom4",
				"FilterByCustomerCustom5",
				"FilterByCustomerCustom6",
				"FilterByCustomerCustom7",
				"FilterByCustomerCustom8",
				"FilterByCustomerCustom9",
				"FilterByCustomerCustom10",
			});
		}

		/// <summary>
		/// Gets the default list of object properties to use in the search criteria
		/// </summary>
		/// <returns></returns>
		public virtual List<string> GetDefaultFilterByOptions() {
			// Returns a new empty list on every call, so by default no property names are supplied
			// as default search criteria. A subclass can override this to return names taken from
			// GetFilterByOptions.
			List<string> p = new List<string>();
			return p;
		}

		/// <summary>
		/// Updates a SavedReportSettings object with the latest state of the report
		/// </summary>
		public virtual void UpdateReportSettings(SavedReportSettings s) {
			// Fills the record that is passed in but does not save it. GetReportSettings and
			// DataPortal_UpdateBody do the saving afterwards. The record id and modification
			// fields are not touched here.
			s.Name = ReportTitle;
			s.Description = ReportDescription;
			s.IsManualDescription = IsManualDescription;
			// Stamps the record with the current software version each time it is filled,
			// overwriting whatever version the record held.
			s.SoftwareVersion = InFlowConstants.SoftwareVersion;
			// This string must stay identical to the one checked in UpdateFromSavedReportSettings;
			// otherwise settings saved here would be rejected when loaded back.
			s.ReportType = "CustomerList";
			s.IsAutoSave = IsAutoSave;
			s.IsLandscape = IsLandscape;
			s.ShowFullOptions = ShowFullOptions;
			// ToXml reads only this object, so running it last does not change the result.
			s.Data = ToXml();
		}

		/// <summary>
		/// Updates this report with the data from a SavedReportSettings
		/// </summary>
		public virtual void UpdateFromSavedReportSettings(SavedReportSettings s) {
			// Records of any other report type are rejected before any field is touched, so a
			// failed load leaves this object as it was.
			if (s.ReportType != "CustomerList") {
				throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");
			}
			// Metadata is copied first and the XML body applied second. ToXml also writes
			// ReportTitle, ReportDescription and IsManualDescription, so whatever the deserializer
			// applies for those comes after the metadata copy.
			UpdateMetadataFromSavedReportSettings(s);
			SavedReportSettingsDeserializer.FromXml(this, s.Data);
		}

		/// <summary>
		/// Updates this report with the data from a SavedReportSettings
		/// </summary>
		protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s) {
			// Assigns fields directly and bypasses the setters. No change notifications fire, and
			// the manual-description flag is taken exactly as stored instead of being forced to
			// true by the ReportDescription setter.
			_ReportTitle = s.Name;
			_ReportDescription = s.Description;
			_IsManualDescription = s.IsManualDescription;
			_LastModUserId = s.LastModUserId;
			_LastModDttm = s.LastModDttm;
			// This is the only place the id field is assigned. After an insert, it brings in the
			// id the new record received.
			_SavedReportSettingsId = s.SavedReportSettingsId;
			_IsAutoSave = s.IsAutoSave;
			_IsLandscape = s.IsLandscape;
			_ShowFullOptions = s.ShowFullOptions;
		}

		/// <summary>
		/// Returns a new SavedReportSettings object with the latest state of the report
		/// </summary>
		public virtual SavedReportSettings GetReportSettings() {
			// Always starts from a fresh SavedReportSettings. Calling this on an already saved
			// report therefore yields an unsaved record filled with the same data, not the stored
			// record.
			var s = SavedReportSettings.NewSavedReportSettings();
			UpdateReportSettings(s);
			return s;
		}

		public virtual string ToXml() {
			// The XML is built in an in-memory stream and then read back as a string, so nothing
			// is written outside this method.
			using (var xml = new MemoryStream()) {
				// Encoding.UTF8 makes the writer emit a byte-order mark before the XML
				// declaration. The StreamReader below, given the same encoding, skips that mark,
				// so the returned string starts at the declaration.
				var xtw = new XmlTextWriter(xml, Encoding.UTF8);
				xtw.WriteStartDocument();
				// All values sit under one root element. The name passed with each value is the
				// property's own name.
				xtw.WriteStartElement("SavedReportSettings");
				// The order is: filters, the inactive option, title and description data, group
				// and sort keys, the 32 Show flags, then ShownSearchCriteria. The Enable flags,
				// IsAutoSave, IsLandscape and ShowFullOptions are not written; the last three go
				// to record columns instead.
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerPricingSchemeId, "FilterByCustomerPricingSchemeId", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerPaymentTermsId, "FilterByCustomerPaymentTermsId", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerOrderTaxCodeId, "FilterByCustomerOrderTaxCodeId", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCity, "FilterByCity", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByState, "FilterByState", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPostalCode, "FilterByPostalCode", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCountry, "FilterByCountry", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom1, "FilterByCustomerCustom1", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom2, "FilterByCustomerCustom2", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom3, "FilterByCustomerCustom3", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom4, "FilterByCustomerCustom4", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom5, "FilterByCustomerCustom5", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom6, "FilterByCustomerCustom6", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom7, "FilterByCustomerCustom7", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom8, "FilterByCustomerCustom8", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom9, "FilterByCustomerCustom9", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCustomerCustom10, "FilterByCustomerCustom10", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(OptionShowInactiveCustomers, "OptionShowInactiveCustomers", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ReportTitle, "ReportTitle", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ReportDescription, "ReportDescription", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(IsManualDescription, "IsManualDescription", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(GroupBy, "GroupBy", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy1, "SortBy1", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy2, "SortBy2", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy3, "SortBy3", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowName, "ShowName", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowRemarks, "ShowRemarks", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowDiscount, "ShowDiscount", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowDefaultPricingSchemeId, "ShowDefaultPricingSchemeId", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowDefaultPaymentTermsId, "ShowDefaultPaymentTermsId", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowDefaultOrderTaxCodeId, "ShowDefaultOrderTaxCodeId", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowContactName, "ShowContactName", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowPhone, "ShowPhone", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowFax, "ShowFax", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowEmail, "ShowEmail", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowWebsite, "ShowWebsite", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowAddress, "ShowAddress", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowAddress1, "ShowAddress1", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowAddress2, "ShowAddress2", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCity, "ShowCity", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowState, "ShowState", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowPostalCode, "ShowPostalCode", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCountry, "ShowCountry", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowAddressRemarks, "ShowAddressRemarks", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowAddressType, "ShowAddressType", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowBillingAddress, "ShowBillingAddress", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowShippingAddress, "ShowShippingAddress", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom1, "ShowCustomerCustom1", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom2, "ShowCustomerCustom2", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom3, "ShowCustomerCustom3", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom4, "ShowCustomerCustom4", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom5, "ShowCustomerCustom5", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom6, "ShowCustomerCustom6", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom7, "ShowCustomerCustom7", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom8, "ShowCustomerCustom8", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom9, "ShowCustomerCustom9", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerCustom10, "ShowCustomerCustom10", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShownSearchCriteria, "ShownSearchCriteria", xtw);
				xtw.WriteEndElement();
				xtw.WriteEndDocument();
				// The writer buffers its output. Flushing pushes everything into the stream;
				// without it, the read below could see an empty or cut-off document.
				xtw.Flush();
				// Writing left the position at the end of the stream. Without rewinding, ReadToEnd
				// would return an empty string.
				xml.Position = 0;
				string data;
				// Disposing this reader also closes the memory stream, so the text is captured
				// inside the block. The outer using then disposes the already-closed stream again,
				// which MemoryStream allows.
				using (TextReader r = new StreamReader(xml, Encoding.UTF8)) {
					data = r.ReadToEnd();
				}
				return data;
			}
		}

		/// <summary>
		/// Attaches the property changed handler supplied by DoGetPropertyChangedEventHandler, if any
		/// </summary>
		protected virtual void AddPropertyChangedHandler() {
			// Each call adds one subscription. Calling it twice on the same instance would invoke
			// the handler twice per change. It is called from the constructor and from
			// OnDeserialized.
			PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if (handler != null) {
				PropertyChanged += handler;
			}
		}

		/// <summary>
		/// Override this method to supply a handler for property changes
		/// </summary>
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler() {
			// Returns null by default, so no handler is attached unless a subclass overrides this
			// method.
			return null;
		}

		/// <summary>
		/// Deserialization, including the serialization round trip inside CSLA's Clone, does not
		/// run the constructor. That is why the handler is attached again here.
		/// </summary>
		protected override void OnDeserialized(StreamingContext context) {
			AddPropertyChangedHandler();
		}
		#endregion
		#endregion

		#region Authorization Rules

		/// <summary>
		/// No authorization rules are registered, and each Can*Object method below returns true, so
		/// this class imposes no per-user restriction.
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
		/// The order matters. Defaults are applied before the handler is attached, so the setter
		/// calls in SetStaticDefaultValues never reach a subclass handler. Rules are then checked
		/// against the defaulted values.
		/// </summary>
		protected GenReportCustomerListParam() {
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Returns a clone of the object
		/// </summary>
		public IReportParam CloneReportParam() {
			// The clone is typed as IReportParam and keeps the same SavedReportSettingsId and
			// field values as this object.
			return Clone();
		}

		/// <summary>
		/// This is a customized Save method that generates specific exception
		/// types depending on the problems encountered during object save.
		/// </summary>
		/// <returns>A result object indicating if the save was successful, and
		/// containing the new saved object if it was successful.</returns>
		public override ReportCustomerListParam Save() {
            // This runs before the try, so an exception from the user stamp or from DoBeforeSave
            // is not annotated by the catch below.
            GenDoBeforeSave();
			try {
                // base.Save returns the saved object, which can be a different instance from this
                // one, so the after-save hook runs on that result.
                ReportCustomerListParam result = base.Save();
                result.GenDoAfterSave();
                return result;
            } catch (Csla.Validation.ValidationException ex) {
                // Attaches this object to the exception so a caller can tell which object failed
                // validation. A bare throw keeps the original stack trace.
                ex.Data["BusinessObject"] = this;
                throw;
            }
		}

		/// <summary>
		/// Returns the result of a save operation
		/// </summary>
		public IReportParam SaveReportParam() {
			// Returns the saved object rather than this instance. A caller that keeps a reference
			// should switch to the returned value.
			return Save();
		}

		internal virtual void GenDoBeforeSave() {
			// Stamps the field directly, so the user id change raises no notification. It runs
			// before base.Save and before the subclass hook.
			_LastModUserId = CurrentSession.LoggedInUserId;
			DoBeforeSave();
		}
		internal virtual void GenDoAfterSave() {
			DoAfterSave();
		}
		/// <summary>
		/// Empty hooks for subclasses. DoBeforeSave runs after the user stamp, and DoAfterSave runs
		/// on the object that base.Save returned.
		/// </summary>
		internal virtual void DoBeforeSave() {}
		internal virtual void DoAfterSave() { }

		/// <summary>
		/// Override this method to update data or properties of dependent columns
		/// after the object has been loaded. 
		/// </summary>
		public virtual void UpdateDataAfterLoading() {
		}

		/// <summary>
		/// Gets the full list of brokenrules
		/// </summary>
		/// <returns>A List of all brokenrules and childrens's brokenrules in graph.</returns>
		public virtual List<BrokenRule> GetFullBrokenRules() {
			// Copies this object's broken rules into a new list. No child objects are held, so the
			// result contains exactly the entries of BrokenRulesCollection.
			List<BrokenRule> brokenRuleList = new List<BrokenRule>();
			brokenRuleList.AddRange(BrokenRulesCollection);
			return brokenRuleList;
		}

		/// <summary>
		/// No business rules are registered, so the CheckRules calls in the constructor,
		/// DataPortal_Create and DataPortal_Fetch find none defined by this class.
		/// </summary>
		protected override void AddBusinessRules() {
		}

		/// <summary>
		/// Override this method to set default values for properties, so that default/static 
		/// settings do not overwrite instance settings. It will only set STATIC defaults: it is
		/// called as the last step on new operations, but during Fetch, ChildCreate, before 
		/// other default/stored property values have been set, so you cannot act on stored data.
		/// If you want to set default values that rely on stored property values or properties of
		/// a parent object, override DoSetDefaultValues(), and do not call this method.
		/// </summary>
		protected virtual void SetStaticDefaultValues() {

			// Default Values
			_OptionShowInactiveCustomers = false;
			// The title default comes from the report enum's display text. A fetched record later
			// replaces it through UpdateMetadataFromSavedReportSettings.
			_ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.CustomerList);


			// Property Show Name default value
			ShowName = true;
			// Property Show Remarks default value
			ShowRemarks = false;
			// Property Show Discount default value
			ShowDiscount = false;
			// Property Show Default Pricing Scheme default value
			ShowDefaultPricingSchemeId = false;
			// Property Show Default Payment Terms default value
			ShowDefaultPaymentTermsId = false;
			// Property Show Default Order Tax Code default value
			ShowDefaultOrderTaxCodeId = false;
			// Property Show Contact Name default value
			ShowContactName = true;
			// Property Show Phone default value
			ShowPhone = true;
			// Property Show Fax default value
			ShowFax = false;
			// Property Show Email default value
			ShowEmail = true;
			// Property Show Website default value
			ShowWebsite = false;
			// Property Show Addresses default value
			ShowAddress = true;
			// Property Show Address default value
			ShowAddress1 = false;
			// Property Show Address 2 default value
			ShowAddress2 = false;
			// Property Show City default value
			ShowCity = false;
			// Property Show State default value
			ShowState = false;
			// Property Show Postal Code default value
			ShowPostalCode = false;
			// Property Show Country default value
			ShowCountry = false;
			// Property Show Address Remarks default value
			ShowAddressRemarks = false;
			// Property Show Address Type default value
			ShowAddressType = false;
			// Property Show Billing Address default value
			ShowBillingAddress = false;
			// Property Show Shipping Address default value
			ShowShippingAddress = false;
			// Property Show Customer Custom default value
			ShowCustomerCustom1 = false;
			// Property Show Customer Custom default value
			ShowCustomerCustom2 = false;
			// Property Show Customer Custom default value
			ShowCustomerCustom3 = false;
			// Property Show Customer Custom default value
			ShowCustomerCustom4 = false;
			// Property Show Customer Custom default value
			ShowCustomerCustom5 = false;
			// Property Show Customer Custom default value
			ShowCustomerCustom6 = false;
			// Property Show Customer Custom default value
			ShowCustomerCustom7 = false;
			// Property Show Customer Custom default value
			ShowCustomerCustom8 = false;
			// Property Show Customer Custom default value
			ShowCustomerCustom9 = false;
			// Property Show Customer Custom default value
			ShowCustomerCustom10 = false;

			// These assignments go through the property setters. The Show fields start true, and
			// the assignments above turn most of them off, leaving Name, ContactName, Phone, Email
			// and Address on; GetShownColumns reports that set as [1, 7, 8, 10, 12].
			GroupBy = 1;
			SortBy1 = 1;
			// IsAutoSave defaults to true even though its field initializer is false. A fetched
			// record overwrites both IsAutoSave and IsLandscape.
			IsAutoSave = true;
			IsLandscape = false;
			
			ShowFullOptions = false;
		}

		/// <summary>
		/// Returns the value of the id field
		/// </summary>
		protected override object GetIdValue() {
			// The id is 0 until the object has been inserted or fetched, so every unsaved instance
			// reports 0.
			return _SavedReportSettingsId;
		}

		/// <summary>
		/// Each Show flag maps to one column code in GetShownColumns and UpdateShownColumns. Its
		/// Enable partner is a separate flag with its own notification; nothing in this class links
		/// the two, and the Enable flags are not written to XML.
		/// </summary>
		protected bool _ShowName = true;
		protected bool _EnableShowName = true;
		protected bool _ShowRemarks = true;
		protected bool _EnableShowRemarks = true;
		protected bool _ShowDiscount = true;
		protected bool _EnableShowDiscount = true;
		protected bool _ShowDefaultPricingSchemeId = true;
		protected bool _EnableShowDefaultPricingSchemeId = true;
		protected bool _ShowDefaultPaymentTermsId = true;
		protected bool _EnableShowDefaultPaymentTermsId = true;
		protected bool _ShowDefaultOrderTaxCodeId = true;
		protected bool _EnableShowDefaultOrderTaxCodeId = true;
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
		protected bool _ShowAddress = true;
		protected bool _EnableShowAddress = true;
		protected bool _ShowAddress1 = true;
		protected bool _EnableShowAddress1 = true;
		protected bool _ShowAddress2 = true;
		protected bool _EnableShowAddress2 = true;
		protected bool _ShowCity = true;
		protected bool _EnableShowCity = true;
		protected bool _ShowState = true;
		protected bool _EnableShowState = true;
		protected bool _ShowPostalCode = true;
		protected bool _EnableShowPostalCode = true;
		protected bool _ShowCountry = true;
		protected bool _EnableShowCountry = true;
		protected bool _ShowAddressRemarks = true;
		protected bool _EnableShowAddressRemarks = true;
		protected bool _ShowAddressType = true;
		protected bool _EnableShowAddressType = true;
		protected bool _ShowBillingAddress = true;
		protected bool _EnableShowBillingAddress = true;
		protected bool _ShowShippingAddress = true;
		protected bool _EnableShowShippingAddress = true;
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

		/// <summary>
		/// Show and Enable properties use PropertyHasChanged and skip same-value assignments, so
		/// UpdateShownColumns notifies only for flags that actually flip.
		/// </summary>
		public bool ShowName
		{
			get { return _ShowName; }
			set
			{
				if (_ShowName != value)
				{
					_ShowName = value;
					PropertyHasChanged("ShowName");
				}
			}
		}

		public bool EnableShowName
		{
			get { return _EnableShowName; }
			set
			{
				if (_EnableShowName != value)
				{
					_EnableShowName = value;
					PropertyHasChanged("EnableShowName");
				}
			}
		}

		public bool ShowRemarks
		{
			get { return _ShowRemarks; }
			set
			{
				if (_ShowRemarks != value)
				{
					_ShowRemarks = value;
					PropertyHasChanged("ShowRemarks");
				}
			}
		}

		public bool EnableShowRemarks
		{
			get { return _EnableShowRemarks; }
			set
			{
				if (_EnableShowRemarks != value)
				{
					_EnableShowRemarks = value;
					PropertyHasChanged("EnableShowRemarks");
				}
			}
		}

		public bool ShowDiscount
		{
			get { return _ShowDiscount; }
			set
			{
				if (_ShowDiscount != value)
				{
					_ShowDiscount = value;
					PropertyHasChanged("ShowDiscount");
				}
			}
		}

		public bool EnableShowDiscount
		{
			get { return _EnableShowDiscount; }
			set
			{
				if (_EnableShowDiscount != value)
				{
					_EnableShowDiscount = value;
					PropertyHasChanged("EnableShowDiscount");
				}
			}
		}

		public bool ShowDefaultPricingSchemeId
		{
			get { return _ShowDefaultPricingSchemeId; }
			set
			{
				if (_ShowDefaultPricingSchemeId != value)
				{
					_ShowDefaultPricingSchemeId = value;
					PropertyHasChanged("ShowDefaultPricingSchemeId");
				}
			}
		}

		public bool EnableShowDefaultPricingSchemeId
		{
			get { return _EnableShowDefaultPricingSchemeId; }
			set
			{
				if (_EnableShowDefaultPricingSchemeId != value)
				{
					_EnableShowDefaultPricingSchemeId = value;
					PropertyHasChanged("EnableShowDefaultPricingSchemeId");
				}
			}
		}

		public bool ShowDefaultPaymentTermsId
		{
			get { return _ShowDefaultPaymentTermsId; }
			set
			{
				if (_ShowDefaultPaymentTermsId != value)
				{
					_ShowDefaultPaymentTermsId = value;
					PropertyHasChanged("ShowDefaultPaymentTermsId");
				}
			}
		}

		public bool EnableShowDefaultPaymentTermsId
		{
			get { return _EnableShowDefaultPaymentTermsId; }
			set
			{
				if (_EnableShowDefaultPaymentTermsId != value)
				{
					_EnableShowDefaultPaymentTermsId = value;
					PropertyHasChanged("EnableShowDefaultPaymentTermsId");
				}
			}
		}

		public bool ShowDefaultOrderTaxCodeId
		{
			get { return _ShowDefaultOrderTaxCodeId; }
			set
			{
				if (_ShowDefaultOrderTaxCodeId != value)
				{
					_ShowDefaultOrderTaxCodeId = value;
					PropertyHasChanged("ShowDefaultOrderTaxCodeId");
				}
			}
		}

		public bool EnableShowDefaultOrderTaxCodeId
		{
			get { return _EnableShowDefaultOrderTaxCodeId; }
			set
			{
				if (_EnableShowDefaultOrderTaxCodeId != value)
				{
					_EnableShowDefaultOrderTaxCodeId = value;
					PropertyHasChanged("EnableShowDefaultOrderTaxCodeId");
				}
			}
		}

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

		public bool ShowBillingAddress
		{
			get { return _ShowBillingAddress; }
			set
			{
				if (_ShowBillingAddress != value)
				{
					_ShowBillingAddress = value;
					PropertyHasChanged("ShowBillingAddress");
				}
			}
		}

		public bool EnableShowBillingAddress
		{
			get { return _EnableShowBillingAddress; }
			set
			{
				if (_EnableShowBillingAddress != value)
				{
					_EnableShowBillingAddress = value;
					PropertyHasChanged("EnableShowBillingAddress");
				}
			}
		}

		public bool ShowShippingAddress
		{
			get { return _ShowShippingAddress; }
			set
			{
				if (_ShowShippingAddress != value)
				{
					_ShowShippingAddress = value;
					PropertyHasChanged("ShowShippingAddress");
				}
			}
		}

		public bool EnableShowShippingAddress
		{
			get { return _EnableShowShippingAddress; }
			set
			{
				if (_EnableShowShippingAddress != value)
				{
					_EnableShowShippingAddress = value;
					PropertyHasChanged("EnableShowShippingAddress");
				}
			}
		}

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
		/// Sets all 32 flags from the list: present codes turn a column on, and every other column
		/// goes off. Codes outside 1 to 32 are ignored and duplicates have no extra effect. An
		/// empty list hides every column, and a null list throws on the first Contains, before any
		/// flag changes. Example: [1, 10] leaves only ShowName and ShowEmail true.
		/// </summary>
		public void UpdateShownColumns(List<int> selectedColumns) {
			// The numbering here must match GetShownColumns exactly, so that passing back a list
			// from GetShownColumns reproduces the same flags.
			ShowName = selectedColumns.Contains(1);
			ShowRemarks = selectedColumns.Contains(2);
			ShowDiscount = selectedColumns.Contains(3);
			ShowDefaultPricingSchemeId = selectedColumns.Contains(4);
			ShowDefaultPaymentTermsId = selectedColumns.Contains(5);
			ShowDefaultOrderTaxCodeId = selectedColumns.Contains(6);
			ShowContactName = selectedColumns.Contains(7);
			ShowPhone = selectedColumns.Contains(8);
			ShowFax = selectedColumns.Contains(9);
			ShowEmail = selectedColumns.Contains(10);
			ShowWebsite = selectedColumns.Contains(11);
			ShowAddress = selectedColumns.Contains(12);
			ShowAddress1 = selectedColumns.Contains(13);
			ShowAddress2 = selectedColumns.Contains(14);
			ShowCity = selectedColumns.Contains(15);
			ShowState = selectedColumns.Contains(16);
			ShowPostalCode = selectedColumns.Contains(17);
			ShowCountry = selectedColumns.Contains(18);
			ShowAddressRemarks = selectedColumns.Contains(19);
			ShowAddressType = selectedColumns.Contains(20);
			ShowBillingAddress = selectedColumns.Contains(21);
			ShowShippingAddress = selectedColumns.Contains(22);
			ShowCustomerCustom1 = selectedColumns.Contains(23);
			ShowCustomerCustom2 = selectedColumns.Contains(24);
			ShowCustomerCustom3 = selectedColumns.Contains(25);
			ShowCustomerCustom4 = selectedColumns.Contains(26);
			ShowCustomerCustom5 = selectedColumns.Contains(27);
			ShowCustomerCustom6 = selectedColumns.Contains(28);
			ShowCustomerCustom7 = selectedColumns.Contains(29);
			ShowCustomerCustom8 = selectedColumns.Contains(30);
			ShowCustomerCustom9 = selectedColumns.Contains(31);
			ShowCustomerCustom10 = selectedColumns.Contains(32);
		}

		/// <summary>
		/// Builds the codes in ascending order from 1 to 32, one per true flag and with no
		/// duplicates; it is the inverse of UpdateShownColumns. With the static defaults it returns
		/// [1, 7, 8, 10, 12]; with every flag off it returns an empty list.
		/// </summary>
		public List<int> GetShownColumns() {
			var shownColumns = new List<int>();
			if (ShowName) shownColumns.Add(1);
			if (ShowRemarks) shownColumns.Add(2);
			if (ShowDiscount) shownColumns.Add(3);
			if (ShowDefaultPricingSchemeId) shownColumns.Add(4);
			if (ShowDefaultPaymentTermsId) shownColumns.Add(5);
			if (ShowDefaultOrderTaxCodeId) shownColumns.Add(6);
			if (ShowContactName) shownColumns.Add(7);
			if (ShowPhone) shownColumns.Add(8);
			if (ShowFax) shownColumns.Add(9);
			if (ShowEmail) shownColumns.Add(10);
			if (ShowWebsite) shownColumns.Add(11);
			if (ShowAddress) shownColumns.Add(12);
			if (ShowAddress1) shownColumns.Add(13);
			if (ShowAddress2) shownColumns.Add(14);
			if (ShowCity) shownColumns.Add(15);
			if (ShowState) shownColumns.Add(16);
			if (ShowPostalCode) shownColumns.Add(17);
			if (ShowCountry) shownColumns.Add(18);
			if (ShowAddressRemarks) shownColumns.Add(19);
			if (ShowAddressType) shownColumns.Add(20);
			if (ShowBillingAddress) shownColumns.Add(21);
			if (ShowShippingAddress) shownColumns.Add(22);
			if (ShowCustomerCustom1) shownColumns.Add(23);
			if (ShowCustomerCustom2) shownColumns.Add(24);
			if (ShowCustomerCustom3) shownColumns.Add(25);
			if (ShowCustomerCustom4) shownColumns.Add(26);
			if (ShowCustomerCustom5) shownColumns.Add(27);
			if (ShowCustomerCustom6) shownColumns.Add(28);
			if (ShowCustomerCustom7) shownColumns.Add(29);
			if (ShowCustomerCustom8) shownColumns.Add(30);
			if (ShowCustomerCustom9) shownColumns.Add(31);
			if (ShowCustomerCustom10) shownColumns.Add(32);
			return shownColumns;
		}

		#endregion

		#region Data Access

		/// <summary>
		/// Gets the Sql error parser to be used with this object's
		/// data portal methods
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() {
			// Returns a shared instance. The catch blocks of the data portal methods use it to
			// turn a SqlException into the exception they throw.
			return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// Creates a new object
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create() {
			// RunLocal keeps creation on the calling side. DoSetDefaultValues runs after the
			// constructor has already applied the static defaults, so an override can change them
			// or add values that depend on other state.
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// Override this method to perform any business logic that is not database-related. Eg. Setting the value of non-field objects or related properties
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}
		
		/// <summary>
		/// Loads a GenReportCustomerListParam object from the database, based on given criteria.
		/// </summary>
		/// <param name="criteria">The criteria holding the Saved Report Settings Id or the saved report.</param>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			// Errors fall into three kinds. A ServerReturnedException passes through unchanged, a
			// SqlException is converted by the SQL error parser, and any other exception is
			// wrapped in a ServerReturnedException that keeps the original as its inner exception.
			// Rules are checked only when the load succeeds.
			try {
				DataPortal_FetchBody(criteria);
			} catch (Exception ex) {
				if (ex is ServerReturnedException) {
					throw;
				} else if (ex is SqlException) {
					// The parser receives this object, and whatever it returns is thrown in place
					// of the original SQL error.
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				} else {
					// If something bad happened then wrap the exception and rethrow
					throw new ServerReturnedException(ex.Message, ex);
				}
			}

			ValidationRules.CheckRules();
		}

		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			// A criteria built from a record uses that record directly and skips the lookup. A
			// criteria built from an id has a null record, so the record is loaded by that id.
			var report = criteria.SavedReport;
			if (report == null) {
				report = SavedReportSettings.GetSavedReportSettings(criteria.Id);
			}
			// A record of another report type makes this throw an OperationException, which the
			// catch in DataPortal_Fetch wraps in a ServerReturnedException.
			UpdateFromSavedReportSettings(report);
		}

		/// <summary>
		/// Inserts a new GenReportCustomerListParam object in the database.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert() {
			// TransactionScope wraps the body, so the record save runs inside one transaction.
			// Errors are mapped as in DataPortal_Fetch.
			try {
                DataPortal_InsertBody();
			} catch (Exception ex) {
				if (ex is ServerReturnedException) {
					throw;
				} else if (ex is SqlException) {
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				} else {
					// If something bad happened then wrap the exception and rethrow
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}

		protected virtual void DataPortal_InsertBody()
		{
			// A new record is filled from this object. Save returns the stored record, whose id
			// and modification fields are then copied back so this object knows its new id.
			var report = GetReportSettings();
			report = report.Save();
			UpdateMetadataFromSavedReportSettings(report);
		}

		/// <summary>
		/// Updates in the database all changes made to the GenReportCustomerListParam object.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update() {
			try {
                DataPortal_UpdateBody();
			} catch (Exception ex) {
				// Unlike fetch, insert and delete, this also lets a Csla.DataPortalException
				// through unwrapped, so a data portal error from the nested record save keeps its
				// type.
				if (ex is ServerReturnedException || ex is Csla.DataPortalException) {
					throw;
				} else if (ex is SqlException) {
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				} else {
					// If something bad happened then wrap the exception and rethrow
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}
		protected virtual void DataPortal_UpdateBody()
		{
			// The manager is held for the whole load, update and save sequence and disposed when
			// the block ends.
			using (ConnectionManager.GetManager()) {
				// Loads the stored record by this object's id and overwrites its fields with the
				// current state before saving. The id must already be set, as it is after an
				// insert or a fetch.
				var report = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);
				UpdateReportSettings(report);
				report.Save();
				UpdateMetadataFromSavedReportSettings(report);
			}
		}

		/// <summary>
		/// Self deletes the GenReportCustomerListParam object from database.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
		 	// Deletes by this object's own id, through the same path and error mapping as a delete
		 	// by criteria.
		 	DataPortal_Delete(new Criteria(_SavedReportSettingsId));
		}

		/// <summary>
		/// Deletes the GenReportCustomerListParam object from database based on given criteria.
		/// </summary>
		/// <param name="criteria">The criteria holding the Saved Report Settings Id.</param>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria) {
			// Errors are mapped as in DataPortal_Fetch: ServerReturnedException passes through, a
			// SqlException is converted, and anything else is wrapped.
			try {
                DataPortal_DeleteBody(criteria);
			} catch (Exception ex) {
				if (ex is ServerReturnedException) {
					throw;
				} else if (ex is SqlException) {
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				} else {
					// If something bad happened then wrap the exception and rethrow
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}
		protected virtual void DataPortal_DeleteBody(Criteria criteria) {
			// Removes the record by id through the static delete on GenSavedReportSettings,
			// without loading the record or this object first.
			GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
		}
		/// <summary>
		/// The Report class logger
		/// </summary>
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportCustomerListParam));
		#endregion

		#region DataPortal specific code (Criteria)

		#region Criteria

		/// <summary>
		/// Carries either an id or an already loaded record, never both: each constructor sets only
		/// one of the two fields and leaves the other at 0 or null. Passing
		/// typeof(ReportCustomerListParam) to the base tells the data portal which concrete type to
		/// create.
		/// </summary>
		[Serializable]
		protected class Criteria : CriteriaBase {
			#region Working Properties
			protected int _id;
			protected SavedReportSettings _savedReport;

			/// <summary>
			/// Gets the Id value.
			/// </summary>
			/// <value>The Id value.</value>
			public int Id
			{ get { return _id; } }
			#endregion

			/// <summary>
			/// Creates a new Criteria object.
			/// </summary>
			/// <param name="id">The Saved Report Settings Id.</param>
			public Criteria(int id) : base(typeof(ReportCustomerListParam)) {
				_id = id;
			}

			/// <summary>
			/// Creates a new Criteria object.
			/// </summary>
			/// <param name="s">A SavedReportSettings object</param>
			public Criteria(SavedReportSettings s) : base(typeof(ReportCustomerListParam)) {
				// The id stays 0 here. DataPortal_FetchBody uses this record instead and never
				// reads Id when a record is present.
				_savedReport = s;
			}

			public SavedReportSettings SavedReport {
				get { return _savedReport; }
			}
		}
		#endregion

		#endregion
	}
}
