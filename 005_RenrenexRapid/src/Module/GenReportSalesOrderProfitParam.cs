/*
 * Holds the parameters for the sales order profit report as a CSLA editable business object and
 * stores them through a SavedReportSettings record. UpdateReportSettings copies the title,
 * description, layout flags and an XML blob built by ToXml into a record.
 * UpdateFromSavedReportSettings checks the report type, writes the metadata straight into fields,
 * and hands the XML to SavedReportSettingsDeserializer to restore the remaining values. The
 * DataPortal methods wrap fetch, insert, update and delete bodies in one exception-translation
 * pattern. Column visibility lives in Show flags, which UpdateShownColumns and GetShownColumns map
 * to and from column ids 1 to 18.
 */
using System;
using System.Collections.Generic;
using Csla;
using Csla.Data;
using Csla.Validation;
using System.ComponentModel;
using System.Reflection;
using Renrenex.Rapid.Base;
using log4net;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Base of ReportSalesOrderProfitParam, which is passed as the type argument to
	/// RenrenexBusinessBase, so Save and Clone return that derived type.
	/// </summary>
	[Serializable]
	public class GenReportSalesOrderProfitParam : RenrenexBusinessBase<ReportSalesOrderProfitParam>, IReportParam
	{
		// Static fields
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportSalesOrderProfitParam));

		// Instance fields
		protected int _SavedReportSettingsId;
		/// <summary>
		/// Eight-byte buffer exposed read-only through Timestamp; no method in this class assigns
		/// it after construction.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		protected int _LastModUserId;
		protected SmartDate _LastModDttm;
		protected bool _IsAutoSave;
		protected bool _IsLandscape;
		/// <summary>
		/// Paired with _IsManualDescription: a change through the ReportDescription setter also
		/// raises that flag.
		/// </summary>
		protected string _ReportDescription = string.Empty;
		/// <summary>
		/// Order status ids to filter on; the setter compares list references, so Add or Remove on
		/// this list raises no change notification.
		/// </summary>
		protected List<int> _FilterByOrderStatus = new List<int>();
		/// <summary>
		/// Both date filters start as fresh DateRange instances, and ToXml writes whatever instance
		/// is assigned at the time.
		/// </summary>
		protected DateRange _FilterByInvoiceDate = new DateRange();
		protected DateRange _FilterByOrderDate = new DateRange();
		/// <summary>
		/// Nullable filters keep null apart from any id, and ToXml writes the nullable value as it
		/// is.
		/// </summary>
		protected int? _FilterBySoPaymentTermsId;
		protected string _FilterByPaymentMethod = string.Empty;
		protected int? _FilterBySoCustomerId;
		protected string _FilterByCity = string.Empty;
		protected string _FilterByState = string.Empty;
		protected string _FilterByPostalCode = string.Empty;
		protected string _FilterByCountry = string.Empty;
		protected string _FilterBySoCustom1 = string.Empty;
		protected string _FilterBySoCustom2 = string.Empty;
		protected string _FilterBySoCustom3 = string.Empty;
		protected int? _FilterBySoLocationId;
		protected string _ReportTitle = string.Empty;
		/// <summary>
		/// Set to true by the ReportDescription setter and back to false by SetAutoDescription; it
		/// is also persisted in both the record metadata and the XML.
		/// </summary>
		protected bool _IsManualDescription;
		/// <summary>
		/// Starts at 0 but is replaced with 6 by SetStaticDefaultValues during construction.
		/// </summary>
		protected int _GroupBy = 0;
		/// <summary>
		/// Only SortBy1 receives a default (1); SortBy2 and SortBy3 stay null unless assigned.
		/// </summary>
		protected int? _SortBy1;
		protected int? _SortBy2;
		protected int? _SortBy3;
		/// <summary>
		/// List of search criteria ids, written as the last element of the XML; it has no change
		/// notification.
		/// </summary>
		protected List<int> _ShownSearchCriteria = new List<int>();
		/// <summary>
		/// Each Show flag has a matching Enable flag, and all of them start true.
		/// SetStaticDefaultValues then resets every Show flag, but it leaves the Enable flags at
		/// true.
		/// </summary>
		protected bool _ShowOrderNumber = true;
		protected bool _EnableShowOrderNumber = true;
		protected bool _ShowPONumber = true;
		protected bool _EnableShowPONumber = true;
		protected bool _ShowOrderStatus = true;
		protected bool _EnableShowOrderStatus = true;
		protected bool _ShowLocation = true;
		protected bool _EnableShowLocation = true;
		protected bool _ShowPaymentTerms = true;
		protected bool _EnableShowPaymentTerms = true;
		protected bool _ShowPaymentMethod = true;
		protected bool _EnableShowPaymentMethod = true;
		protected bool _ShowCustomerName = true;
		protected bool _EnableShowCustomerName = true;
		protected bool _ShowBillingAddress = true;
		protected bool _EnableShowBillingAddress = true;
		protected bool _ShowShippingAddress = true;
		protected bool _EnableShowShippingAddress = true;
		protected bool _ShowOrderDate = true;
		protected bool _EnableShowOrderDate = true;
		protected bool _ShowInvoicedDate = true;
		protected bool _EnableShowInvoicedDate = true;
		protected bool _ShowSoCustom1 = true;
		protected bool _EnableShowSoCustom1 = true;
		protected bool _ShowSoCustom2 = true;
		protected bool _EnableShowSoCustom2 = true;
		protected bool _ShowSoCustom3 = true;
		protected bool _EnableShowSoCustom3 = true;
		protected bool _ShowCuHCost = true;
		protected bool _EnableShowCuHCost = true;
		protected bool _ShowCuHSubtotal = true;
		protected bool _EnableShowCuHSubtotal = true;
		protected bool _ShowCuHProfit = true;
		protected bool _EnableShowCuHProfit = true;
		protected bool _ShowCuHExtra = true;
		protected bool _EnableShowCuHExtra = true;
		/// <summary>
		/// Travels only as a field of the SavedReportSettings record and is not written into the
		/// XML by ToXml.
		/// </summary>
		protected bool _ShowFullOptions = false;

		// Constructors and destructors
		protected GenReportSalesOrderProfitParam()
		{
			// Defaults are applied before the handler is attached, so the change notifications
			// raised by the default setters reach no derived handler.
			SetStaticDefaultValues();
			// This is required for the ReportSalesOrderProfitParam to be able to
			// respond automatically to NonPersistentPropertyChanged events during Deserialization
			AddPropertyChangedHandler();
			// Rules run once on the defaulted state; AddBusinessRules registers none here, so only
			// a subclass can make anything break.
			ValidationRules.CheckRules();
		}

		// Public ReadOnly Property
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int SavedReportSettingsId
		{
			// Marked as key and identity for data binding. It is set only from a record in
			// UpdateMetadataFromSavedReportSettings and doubles as the CSLA identity through
			// GetIdValue.
			get
			{
				return _SavedReportSettingsId;
			}
		}

		/// <summary>
		/// No setter; the array reference is returned directly, so callers share the instance held
		/// by this object.
		/// </summary>
		public virtual byte[] Timestamp
		{
			get
			{
				return _Timestamp;
			}
		}

		/// <summary>
		/// GenDoBeforeSave writes the backing field directly before each Save, so a value assigned
		/// here is replaced by the logged-in user id.
		/// </summary>
		public virtual int LastModUserId
		{
			get
			{
				return _LastModUserId;
			}
			set
			{
				if (_LastModUserId != value) {
					_LastModUserId = value;
					PropertyHasChanged("LastModUserId");
				}
			}
		}

		/// <summary>
		/// SmartDate values are compared with !=, so assigning an equal date raises no
		/// notification.
		/// </summary>
		public virtual SmartDate LastModDttm
		{
			get
			{
				return _LastModDttm;
			}
			set
			{
				if (_LastModDttm != value) {
					_LastModDttm = value;
					PropertyHasChanged("LastModDttm");
				}
			}
		}

		/// <summary>
		/// Layout and metadata setters use PropertyHasChanged, while the filter, sort and title
		/// setters use NonPersistentPropertyHasChanged.
		/// </summary>
		public virtual bool IsAutoSave {
			get
			{
				return _IsAutoSave;
			}
			set
			{
				if (_IsAutoSave != value) {
					_IsAutoSave = value;
					PropertyHasChanged("IsAutoSave");
				}
			}
		}

		public virtual bool IsLandscape {
			get
			{
				return _IsLandscape;
			}
			set
			{
				if (_IsLandscape != value) {
					_IsLandscape = value;
					PropertyHasChanged("IsLandscape");
				}
			}
		}

		/// <summary>
		/// A null value is turned into an empty string, so comparisons and the XML never see null.
		/// </summary>
		public virtual string ReportDescription {
			get
			{
				return _ReportDescription;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_ReportDescription != value) {
					_ReportDescription = value;
					// The field is written directly, so no IsManualDescription notification is
					// raised alongside the ReportDescription one.
					_IsManualDescription = true;
					PropertyHasChanged("ReportDescription");
				}
			}
		}

		/// <summary>
		/// The order matters. Assigning ReportDescription first flags the text as manual, and the
		/// next line clears the flag. If the new text equals the current one, the setter does
		/// nothing and the flag is still cleared, so the existing text then counts as automatic.
		/// </summary>
		protected virtual void SetAutoDescription(string newDescription)
		{
			ReportDescription = newDescription;
			IsManualDescription = false;
		}

		/// <summary>
		/// Change is judged by reference: assigning the same list instance does nothing, and
		/// assigning null is accepted and stored.
		/// </summary>
		public virtual List<int> FilterByOrderStatus {
			get
			{
				return _FilterByOrderStatus;
			}
			set
			{
				if (_FilterByOrderStatus != value) {
					_FilterByOrderStatus = value;
					NonPersistentPropertyHasChanged("FilterByOrderStatus");
				}
			}
		}

		/// <summary>
		/// There is no equality check, so every assignment raises a notification, including
		/// reassigning the same DateRange or null.
		/// </summary>
		public virtual DateRange FilterByInvoiceDate {
			get
			{
				return _FilterByInvoiceDate;
			}
			set
			{
				_FilterByInvoiceDate = value;
				NonPersistentPropertyHasChanged("FilterByInvoiceDate");
			}
		}

		public virtual DateRange FilterByOrderDate {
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
		/// The lifted != on int? treats null and 5 as different and null and null as equal, so
		/// clearing an already cleared filter raises nothing.
		/// </summary>
		public virtual int? FilterBySoPaymentTermsId {
			get
			{
				return _FilterBySoPaymentTermsId;
			}
			set
			{
				if (_FilterBySoPaymentTermsId != value) {
					_FilterBySoPaymentTermsId = value;
					NonPersistentPropertyHasChanged("FilterBySoPaymentTermsId");
				}
			}
		}

		/// <summary>
		/// The string filters all turn null into an empty string before comparing, so null and ""
		/// count as the same value.
		/// </summary>
		public virtual string FilterByPaymentMethod {
			get
			{
				return _FilterByPaymentMethod;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_FilterByPaymentMethod != value) {
					_FilterByPaymentMethod = value;
					NonPersistentPropertyHasChanged("FilterByPaymentMethod");
				}
			}
		}

		public virtual int? FilterBySoCustomerId {
			get
			{
				return _FilterBySoCustomerId;
			}
			set
			{
				if (_FilterBySoCustomerId != value) {
					_FilterBySoCustomerId = value;
					NonPersistentPropertyHasChanged("FilterBySoCustomerId");
				}
			}
		}

		public virtual string FilterByCity {
			get
			{
				return _FilterByCity;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_FilterByCity != value) {
					_FilterByCity = value;
					NonPersistentPropertyHasChanged("FilterByCity");
				}
			}
		}

		public virtual string FilterByState {
			get
			{
				return _FilterByState;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_FilterByState != value) {
					_FilterByState = value;
					NonPersistentPropertyHasChanged("FilterByState");
				}
			}
		}

		public virtual string FilterByPostalCode {
			get
			{
				return _FilterByPostalCode;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_FilterByPostalCode != value) {
					_FilterByPostalCode = value;
					NonPersistentPropertyHasChanged("FilterByPostalCode");
				}
			}
		}

		public virtual string FilterByCountry {
			get
			{
				return _FilterByCountry;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_FilterByCountry != value) {
					_FilterByCountry = value;
					NonPersistentPropertyHasChanged("FilterByCountry");
				}
			}
		}

		public virtual string FilterBySoCustom1 {
			get
			{
				return _FilterBySoCustom1;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_FilterBySoCustom1 != value) {
					_FilterBySoCustom1 = value;
					NonPersistentPropertyHasChanged("FilterBySoCustom1");
				}
			}
		}

		public virtual string FilterBySoCustom2 {
			get
			{
				return _FilterBySoCustom2;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_FilterBySoCustom2 != value) {
					_FilterBySoCustom2 = value;
					NonPersistentPropertyHasChanged("FilterBySoCustom2");
				}
			}
		}

		public virtual string FilterBySoCustom3 {
			get
			{
				return _FilterBySoCustom3;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_FilterBySoCustom3 != value) {
					_FilterBySoCustom3 = value;
					NonPersistentPropertyHasChanged("FilterBySoCustom3");
				}
			}
		}

		public virtual int? FilterBySoLocationId {
			get
			{
				return _FilterBySoLocationId;
			}
			set
			{
				if (_FilterBySoLocationId != value) {
					_FilterBySoLocationId = value;
					NonPersistentPropertyHasChanged("FilterBySoLocationId");
				}
			}
		}

		/// <summary>
		/// The default comes from the SalesOrderProfitReport enum display text, and the value
		/// becomes the record's Name in UpdateReportSettings.
		/// </summary>
		public virtual string ReportTitle {
			get
			{
				return _ReportTitle;
			}
			set
			{
				if (value == null) value = string.Empty;
				if (_ReportTitle != value) {
					_ReportTitle = value;
					NonPersistentPropertyHasChanged("ReportTitle");
				}
			}
		}

		/// <summary>
		/// Raised through NonPersistentPropertyHasChanged, unlike ReportDescription, which uses
		/// PropertyHasChanged.
		/// </summary>
		public virtual bool IsManualDescription {
			get
			{
				return _IsManualDescription;
			}
			set
			{
				if (_IsManualDescription != value) {
					_IsManualDescription = value;
					NonPersistentPropertyHasChanged("IsManualDescription");
				}
			}
		}

		/// <summary>
		/// Stored as a plain int code with no range check; the constructor defaults it to 6.
		/// </summary>
		public virtual int GroupBy {
			get
			{
				return _GroupBy;
			}
			set
			{
				if (_GroupBy != value) {
				    _GroupBy = value;
					NonPersistentPropertyHasChanged("GroupBy");
				}
			}
		}

		/// <summary>
		/// Three ordered nullable sort keys, each persisted in the XML under its own element name.
		/// </summary>
		public virtual int? SortBy1 {
			get
			{
				return _SortBy1;
			}
			set
			{
				if (_SortBy1 != value) {
					_SortBy1 = value;
					NonPersistentPropertyHasChanged("SortBy1");
				}
			}
		}

		public virtual int? SortBy2 {
			get
			{
				return _SortBy2;
			}
			set
			{
				if (_SortBy2 != value) {
					_SortBy2 = value;
					NonPersistentPropertyHasChanged("SortBy2");
				}
			}
		}

		public virtual int? SortBy3 {
			get
			{
				return _SortBy3;
			}
			set
			{
				if (_SortBy3 != value) {
					_SortBy3 = value;
					NonPersistentPropertyHasChanged("SortBy3");
				}
			}
		}

		/// <summary>
		/// A plain auto-style property: assignment raises no notification and does not go through
		/// the business-object change path.
		/// </summary>
		public List<int> ShownSearchCriteria
		{
			get
			{
				return _ShownSearchCriteria;
			}
			set
			{
				_ShownSearchCriteria = value;
			}
		}

		/// <summary>
		/// It raises no notification either; it is copied into and out of the record's
		/// ShowFullOptions field only.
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

		// Public Methods that do not User Input
		public virtual List<string> GetFilterByOptions() {
			// The strings match both the property names and the XML element names that ToXml
			// writes. A new list is built on each call, so callers may modify it.
			return new List<string> {
				"FilterByOrderStatus",
				"FilterByInvoiceDate",
				"FilterByOrderDate",
				"FilterBySoPaymentTermsId",
				"FilterByPaymentMethod",
				"FilterBySoCustomerId",
				"FilterByCity",
				"FilterByState",
				"FilterByPostalCode",
				"FilterByCountry",
				"FilterBySoCustom1",
				"FilterBySoCustom2",
				"FilterBySoCustom3",
				"FilterBySoLocationId",
			};
		}

		/// <summary>
		/// Returns a new empty list on each call, so no filter is marked as a default.
		/// </summary>
		public virtual List<string> GetDefaultFilterByOptions() {
			var l = new List<string>();
			return l;
		}

		/// <summary>
		/// Fills an existing record in place. ReportType must stay equal to the string checked in
		/// UpdateFromSavedReportSettings, or a saved record could not be loaded back.
		/// </summary>
		public virtual void UpdateReportSettings(SavedReportSettings s)
		{
			s.Name = ReportTitle;
			s.Description = ReportDescription;
			s.IsManualDescription = IsManualDescription;
			s.SoftwareVersion = InFlowConstants.SoftwareVersion;
			s.ReportType = "SalesOrderProfitReport";
			s.IsAutoSave = IsAutoSave;
			s.IsLandscape = IsLandscape;
			s.ShowFullOptions = ShowFullOptions;
			s.Data = ToXml();
		}

		public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
		{
			// The type check throws before any state is touched, so a rejected record leaves this
			// object unchanged.
			if (s.ReportType != "SalesOrderProfitReport") throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");
			// Metadata is applied first and the XML second. Because ToXml also writes ReportTitle,
			// ReportDescription and IsManualDescription, both sources carry those values.
			UpdateMetadataFromSavedReportSettings(s);
			SavedReportSettingsDeserializer.FromXml(this, s.Data);
		}

		/// <summary>
		/// Writes fields directly, bypassing the setters, so no notifications fire and
		/// ReportDescription does not mark itself manual. Copying SavedReportSettingsId is what
		/// lets DataPortal_UpdateBody reload the same record later.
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
		/// Always starts from a new record, which is what DataPortal_InsertBody saves as a fresh
		/// row.
		/// </summary>
		public virtual SavedReportSettings GetReportSettings() {
			var s = SavedReportSettings.NewSavedReportSettings();
			UpdateReportSettings(s);
			return s;
		}

		/// <summary>
		/// Writes one SavedReportSettings root with an element per filter, sort, title and Show
		/// flag, plus ShownSearchCriteria. The Enable flags, IsAutoSave, IsLandscape and
		/// ShowFullOptions are not included.
		/// </summary>
		public virtual string ToXml()
		{
			using (var stream = new System.IO.MemoryStream())
			{
				// The writer is given UTF-8, which matches the encoding used to read the bytes
				// back below.
				var textWriter = new System.Xml.XmlTextWriter(stream, System.Text.Encoding.UTF8);
				// Emits the XML declaration before the root element.
				textWriter.WriteStartDocument();
				textWriter.WriteStartElement("SavedReportSettings");
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByOrderStatus, "FilterByOrderStatus", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByInvoiceDate, "FilterByInvoiceDate", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByOrderDate, "FilterByOrderDate", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoPaymentTermsId, "FilterBySoPaymentTermsId", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPaymentMethod, "FilterByPaymentMethod", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustomerId, "FilterBySoCustomerId", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCity, "FilterByCity", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByState, "FilterByState", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPostalCode, "FilterByPostalCode", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCountry, "FilterByCountry", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom1, "FilterBySoCustom1", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom2, "FilterBySoCustom2", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoCustom3, "FilterBySoCustom3", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterBySoLocationId, "FilterBySoLocationId", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ReportTitle, "ReportTitle", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ReportDescription, "ReportDescription", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(IsManualDescription, "IsManualDescription", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(GroupBy, "GroupBy", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy1, "SortBy1", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy2, "SortBy2", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy3, "SortBy3", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderNumber, "ShowOrderNumber", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowPONumber, "ShowPONumber", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderStatus, "ShowOrderStatus", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowLocation, "ShowLocation", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowPaymentTerms, "ShowPaymentTerms", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowPaymentMethod, "ShowPaymentMethod", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerName, "ShowCustomerName", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowBillingAddress, "ShowBillingAddress", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowShippingAddress, "ShowShippingAddress", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderDate, "ShowOrderDate", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowInvoicedDate, "ShowInvoicedDate", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom1, "ShowSoCustom1", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom2, "ShowSoCustom2", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom3, "ShowSoCustom3", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHCost, "ShowCuHCost", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHSubtotal, "ShowCuHSubtotal", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHProfit, "ShowCuHProfit", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHExtra, "ShowCuHExtra", textWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShownSearchCriteria, "ShownSearchCriteria", textWriter);
				textWriter.WriteEndElement();
				textWriter.WriteEndDocument();
				// Flushed rather than closed: closing an XmlTextWriter would also close the
				// MemoryStream before it could be read.
				textWriter.Flush();
				// Rewinds so the reader starts at the first written byte and not at the end.
				stream.Position = 0;
				string xml;
				// The string is captured before the reader is disposed, because disposing it also
				// closes the stream.
				using (var reader = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8))
					xml = reader.ReadToEnd();
				return xml;
			}
		}

		// Methods
		protected virtual void AddPropertyChangedHandler() {
			// Subscribes whatever DoGetPropertyChangedEventHandler supplies; with the default
			// null, nothing is attached.
			var handler = this.DoGetPropertyChangedEventHandler();
			if (handler != null) PropertyChanged += handler;
		}

		/// <summary>
		/// Override point for derived classes; returning a handler makes both the constructor and
		/// OnDeserialized subscribe it.
		/// </summary>
		protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()	
		{
			return null;
		}

		/// <summary>
		/// Constructors do not run during deserialization, so the handler is re-attached here,
		/// including on copies made by Clone.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
		}

		/// <summary>
		/// No authorization rules are registered, and the Can methods below all return true.
		/// </summary>
		protected override void AddAuthorizationRules() {
		}

		/// <summary>
		/// Each of these four checks returns true unconditionally.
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
		/// CSLA Clone makes a deep copy by serialization, so the copy gets its handler back through
		/// OnDeserialized.
		/// </summary>
		public IReportParam CloneReportParam()
		{
			return this.Clone();
		}

		/// <summary>
		/// Runs the before-save hook, then saves, then runs the after-save hook on the returned
		/// object.
		/// </summary>
		public override ReportSalesOrderProfitParam Save()
		{
			GenDoBeforeSave();
			try {
				// CSLA Save can return a different instance from the data portal, so the
				// after-save hook runs on that result and not on this object.
				var result = base.Save();
				result.GenDoAfterSave();
				return result;
			} catch (Csla.Validation.ValidationException ex) {
				// keep a reference to the business object
				ex.Data["BusinessObject"] = this;
				// Rethrows with the original stack trace; catchers can read Data["BusinessObject"]
				// to find the object whose validation failed.
				throw;
			}
		}

		/// <summary>
		/// Calls base.Save directly, so GenDoBeforeSave, GenDoAfterSave and the ValidationException
		/// tagging are all skipped and LastModUserId is not restamped.
		/// </summary>
		public IReportParam SaveReportParam()
		{
			return base.Save();
		}

		/// <summary>
		/// Stamps the current user straight into the field, with no notification, before the
		/// overridable hook runs.
		/// </summary>
		internal virtual void GenDoBeforeSave() {
			_LastModUserId = CurrentSession.LoggedInUserId;
			DoBeforeSave();
		}
		
		internal virtual void GenDoAfterSave() {
			DoAfterSave();
		}

		/// <summary>
		/// Empty hooks for subclasses, reached only through Save and not through SaveReportParam.
		/// </summary>
		internal virtual void DoBeforeSave() 
		{
		}
		
		internal virtual void DoAfterSave() 
		{
		}

		/// <summary>
		/// Empty hook for subclasses.
		/// </summary>
		public virtual void UpdateDataAfterLoading()
		{
		}

		/// <summary>
		/// Copies the broken rules into a new list, so callers can modify the result without
		/// touching BrokenRulesCollection.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules() {
			var brokenRules = new List<BrokenRule>();
			brokenRules.AddRange(BrokenRulesCollection);
			return brokenRules;
		}

		/// <summary>
		/// No validation rules are added here.
		/// </summary>
		protected override void AddBusinessRules() 
		{
		}

		// Sets static default values.  Be sure to call this method in the private constructor, also.
		protected virtual void SetStaticDefaultValues() {
			// The title is written to the field directly; the setters below raise notifications
			// before any handler has been attached.
			_ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.SalesOrderProfitReport);
			ShowOrderNumber = true;
			ShowPONumber = false;
			ShowOrderStatus = true;
			ShowLocation = false;
			ShowPaymentTerms = false;
			ShowPaymentMethod = false;
			ShowCustomerName = true;
			ShowBillingAddress = false;
			ShowShippingAddress = false;
			ShowOrderDate = false;
			ShowInvoicedDate = true;
			ShowSoCustom1 = false;
			ShowSoCustom2 = false;
			ShowSoCustom3 = false;
			ShowCuHCost = false;
			ShowCuHSubtotal = true;
			ShowCuHProfit = true;
			ShowCuHExtra = false;
			// Default group code 6 and first sort key 1; the second and third sort keys stay null.
			GroupBy = 6;
			SortBy1 = 1;
			IsAutoSave = true;
			IsLandscape = false;
			ShowFullOptions = false;
		}

		/// <summary>
		/// Returns 0 for an object that has not yet been inserted or loaded.
		/// </summary>
		protected override object GetIdValue()
		{
			return _SavedReportSettingsId;
		}

		/// <summary>
		/// Each Show setter raises PropertyHasChanged only on a real change; these flags drive
		/// GetShownColumns and are written by ToXml.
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
		/// The Enable flags start true, are not touched by SetStaticDefaultValues or
		/// UpdateShownColumns, and are not persisted.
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

		public bool ShowInvoicedDate
		{
			get { return _ShowInvoicedDate; }
			set
			{
				if (_ShowInvoicedDate != value)
				{
					_ShowInvoicedDate = value;
					PropertyHasChanged("ShowInvoicedDate");
				}
			}
		}

		public bool EnableShowInvoicedDate
		{
			get { return _EnableShowInvoicedDate; }
			set
			{
				if (_EnableShowInvoicedDate != value)
				{
					_EnableShowInvoicedDate = value;
					PropertyHasChanged("EnableShowInvoicedDate");
				}
			}
		}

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
		/// Every flag is rewritten: ids missing from the list turn their column off, ids outside 1
		/// to 18 are ignored, and duplicates have no effect. For example, [1, 7, 17] leaves only
		/// ShowOrderNumber, ShowCustomerName and ShowCuHProfit on. A null list throws.
		/// </summary>
		public void UpdateShownColumns(List<int> selectedColumns)
		{
			ShowOrderNumber = selectedColumns.Contains(1);
			ShowPONumber = selectedColumns.Contains(2);
			ShowOrderStatus = selectedColumns.Contains(3);
			ShowLocation = selectedColumns.Contains(4);
			ShowPaymentTerms = selectedColumns.Contains(5);
			ShowPaymentMethod = selectedColumns.Contains(6);
			ShowCustomerName = selectedColumns.Contains(7);
			ShowBillingAddress = selectedColumns.Contains(8);
			ShowShippingAddress = selectedColumns.Contains(9);
			ShowOrderDate = selectedColumns.Contains(10);
			ShowInvoicedDate = selectedColumns.Contains(11);
			ShowSoCustom1 = selectedColumns.Contains(12);
			ShowSoCustom2 = selectedColumns.Contains(13);
			ShowSoCustom3 = selectedColumns.Contains(14);
			ShowCuHCost = selectedColumns.Contains(15);
			ShowCuHSubtotal = selectedColumns.Contains(16);
			ShowCuHProfit = selectedColumns.Contains(17);
			ShowCuHExtra = selectedColumns.Contains(18);
		}

		/// <summary>
		/// The inverse of UpdateShownColumns, with ids in ascending order. On freshly defaulted
		/// flags it returns [1, 3, 7, 11, 16, 17].
		/// </summary>
		public List<int> GetShownColumns()
		{
			var selectedColumns = new List<int>();
			if (ShowOrderNumber) selectedColumns.Add(1);
			if (ShowPONumber) selectedColumns.Add(2);
			if (ShowOrderStatus) selectedColumns.Add(3);
			if (ShowLocation) selectedColumns.Add(4);
			if (ShowPaymentTerms) selectedColumns.Add(5);
			if (ShowPaymentMethod) selectedColumns.Add(6);
			if (ShowCustomerName) selectedColumns.Add(7);
			if (ShowBillingAddress) selectedColumns.Add(8);
			if (ShowShippingAddress) selectedColumns.Add(9);
			if (ShowOrderDate) selectedColumns.Add(10);
			if (ShowInvoicedDate) selectedColumns.Add(11);
			if (ShowSoCustom1) selectedColumns.Add(12);
			if (ShowSoCustom2) selectedColumns.Add(13);
			if (ShowSoCustom3) selectedColumns.Add(14);
			if (ShowCuHCost) selectedColumns.Add(15);
			if (ShowCuHSubtotal) selectedColumns.Add(16);
			if (ShowCuHProfit) selectedColumns.Add(17);
			if (ShowCuHExtra) selectedColumns.Add(18);
			return selectedColumns;
		}

		#region ---- Data Access ----
		// The DataPortal manages object creation and persistence by deciding where to create the object and call methods in the correct sequence.
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() { return SqlErrorParser.PublicInstance; }

		// The creation of new objects begins here
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			// Runs locally. The static defaults were already set by the constructor, so this only
			// applies the subclass hook and rechecks the rules.
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Empty hook for subclass defaults, called only from DataPortal_Create.
		/// </summary>
		public virtual void DoSetDefaultValues() {
		}

		// Used when the ReportSalesOrderProfitParam is intended to fetch stored data.
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			// ServerReturnedException passes through unchanged, a SqlException is converted by the
			// parser with this object as context, and any other exception is wrapped with its
			// message and inner exception kept.
			try {
				DataPortal_FetchBody(criteria);
			} catch (Exception ex) {
				if (ex is Base.ServerReturnedException)
					throw;
				else if (ex is System.Data.SqlClient.SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
				else
					throw new Renrenex.Rapid.Base.ServerReturnedException(ex.Message, ex);
			}
			// Rules are checked only after a successful load, because every failure above
			// rethrows.
			ValidationRules.CheckRules();
		}

		protected virtual void DataPortal_FetchBody(Criteria criteria) {
			// A Criteria built from a record carries it already loaded; otherwise the record is
			// fetched by Id. A record-based Criteria has Id 0.
			var savedReport = criteria.SavedReport;
			if (savedReport == null) savedReport = SavedReportSettings.GetSavedReportSettings(criteria.Id);
			UpdateFromSavedReportSettings(savedReport);
		}

		// The creation of new object is ultimately done here
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
			// Runs inside a TransactionScope and uses the same exception translation as fetch.
			try {
				DataPortal_InsertBody();
			} catch (Exception ex) {
				if (ex is Base.ServerReturnedException)
					throw;
				else if (ex is System.Data.SqlClient.SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
				else
					throw new Renrenex.Rapid.Base.ServerReturnedException(ex.Message, ex);
			}
		}

		protected virtual void DataPortal_InsertBody() {
			// Builds and saves a new record, then copies its metadata back so
			// SavedReportSettingsId, and therefore GetIdValue, refer to the stored row.
			var savedReport = GetReportSettings();
			// The result of Save is reassigned because the returned instance is the one that
			// carries the stored values.
			savedReport = savedReport.Save();
			UpdateMetadataFromSavedReportSettings(savedReport);
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try {
				DataPortal_UpdateBody();
			} catch (Exception ex) {
				// Unlike the other wrappers, this one also lets DataPortalException through
				// unwrapped, such as one raised by the nested record save.
				if (ex is Base.ServerReturnedException || ex is DataPortalException)
					throw;
				else if (ex is System.Data.SqlClient.SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
				else
					throw new Base.ServerReturnedException(ex.Message, ex);
			}
		}

		protected virtual void DataPortal_UpdateBody() {
			// Holds a ConnectionManager for the whole operation. It reloads the record by the
			// current id, overlays this object's values, saves it, and copies the metadata back.
			using (var cmanager = Base.ConnectionManager.GetManager()) {
				var savedReport = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);
				UpdateReportSettings(savedReport);
				savedReport.Save();
				UpdateMetadataFromSavedReportSettings(savedReport);
			}
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// Deletes by this object's current SavedReportSettingsId through the criteria-based
			// delete.
			DataPortal_Delete(new Criteria(_SavedReportSettingsId));
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria)
		{
			// Uses the same exception translation as fetch and insert.
			try {
				DataPortal_DeleteBody(criteria);
			} catch (Exception ex) {
				if (ex is Base.ServerReturnedException)
					throw;
				else if (ex is System.Data.SqlClient.SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
				else
					throw new Renrenex.Rapid.Base.ServerReturnedException(ex.Message, ex);
			}
		}

		protected virtual void DataPortal_DeleteBody(Criteria criteria) {
			// Removes the stored record by id through GenSavedReportSettings.
			GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
		}
		#endregion

		/// <summary>
		/// Each constructor fills only one field: the id-based one leaves SavedReport null, and the
		/// record-based one leaves Id at 0. DataPortal_FetchBody chooses its path by whether
		/// SavedReport is null.
		/// </summary>
		[Serializable]
		protected class Criteria : CriteriaBase
		{
			protected int _id;
			protected SavedReportSettings _savedReport;

			public int Id {
				get { return _id; }
			}

			public Criteria(int id) : base(typeof(ReportSalesOrderProfitParam)) {
				_id = id;
			}

			public Criteria(SavedReportSettings s) : base(typeof(ReportSalesOrderProfitParam)) {
				_savedReport = s;
			}

			public SavedReportSettings SavedReport {
				get { return _savedReport; }
			}
		}
	}
}
