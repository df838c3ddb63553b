namespace Renrenex.Rapid.Module {
	using System;
	using System.Data.SqlClient;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Xml;
	using System.IO;
	using System.Text;
	using Csla;
	using Csla.Validation;
	using Csla.Data;
	using Renrenex.Rapid.Base;
	
	[Serializable()]
	public class GenReportSalesOrderOperationParam
	    : RenrenexBusinessBase<ReportSalesOrderOperationParam>,
	    IReportParam	{
	
		#region Attributes
	
		protected int _SavedReportSettingsId;
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int SavedReportSettingsId		{
			get { return _SavedReportSettingsId; }
		}
	    
	    
		protected byte[] _Timestamp = new byte[8];
		public virtual byte[] Timestamp {
			get { return _Timestamp; }
		}
	
		protected int _LastModUserId;
		public virtual int LastModUserId		{
			get { return _LastModUserId; }
			set {
				if(_LastModUserId != value){
					_LastModUserId = value; PropertyHasChanged("LastModUserId");
				}
			}
		}
	
		protected SmartDate _LastModDttm;
		public virtual SmartDate LastModDttm		{
			get { return _LastModDttm; }
			set {
				if(_LastModDttm != value){
					_LastModDttm = value; PropertyHasChanged("LastModDttm");
				}
			}
		}
	
		protected bool _IsAutoSave;
		public virtual bool IsAutoSave		{
			get { return _IsAutoSave; }
			set {
				if(_IsAutoSave != value){
					_IsAutoSave = value; PropertyHasChanged("IsAutoSave");
				}
			}
		}
	
		protected bool _IsLandscape;
		public virtual bool IsLandscape		{
			get { return _IsLandscape; }
			set {
				if(_IsLandscape != value){
					_IsLandscape = value; PropertyHasChanged("IsLandscape");
				}
			}
		}
		
		protected string _ReportDescription = string.Empty;
		public virtual string ReportDescription {
			get { 
				return _ReportDescription; 
			} set { 
				if (value == null) { value = string.Empty; }
				if(_ReportDescription != value) {
					// Any change made through this setter marks the description as manual, even
					// when the new text was generated.
					_ReportDescription = value; 
					// Must not allow the description to be reverted to an auto generated value.
					_IsManualDescription = true;
					PropertyHasChanged("ReportDescription");
				}
			}
		}
		
		protected virtual void SetAutoDescription (string newDescription) {
			// This is used to update the description with an auto generated version.
			ReportDescription = newDescription; 
			// Must come after the description is assigned, because that assignment sets the flag
			// to true.
			IsManualDescription = false;
		}
		
		/// <summary>
		/// List containing required NonPersistent properties.
		/// Updated in GetFilterByOptions() and must not be loaded from or saved to the database.
		/// </summary>
		protected List<int> _FilterByOrderStatus = new List<int>();
		public virtual List<int> FilterByOrderStatus {
			get {
				return _FilterByOrderStatus;
			}
			set {
				// Compares by reference only, so a different list with the same items still raises
				// a notification. Changing the list in place raises none.
				if (!ReferenceEquals(_FilterByOrderStatus,value)){
					_FilterByOrderStatus = value;
					NonPersistentPropertyHasChanged("FilterByOrderStatus");
				}
			}
		}
		
		/// <summary>
		/// DateRange containing required NonPersistent properties.
		/// Updated in GetFilterByOptions() and must not be loaded from or saved to the database.
		/// </summary>
		protected DateRange _FilterByInvoiceDate = new DateRange();
		public virtual DateRange FilterByInvoiceDate {
			get {
				return _FilterByInvoiceDate;
			}
			set {
				_FilterByInvoiceDate = value; 
				NonPersistentPropertyHasChanged("FilterByInvoiceDate");
			}
		}
		
		/// <summary>
		/// DateRange containing required NonPersistent properties.
		/// Updated in GetFilterByOptions() and must not be loaded from or saved to the database.
		/// </summary>
		protected DateRange _FilterByOrderDate = new DateRange();
		public virtual DateRange FilterByOrderDate {
			get {
				return _FilterByOrderDate;
			}
			set {
				_FilterByOrderDate = value; 
				NonPersistentPropertyHasChanged("FilterByOrderDate");
			}
		}
		
		/// <summary>
		/// DateRange containing required NonPersistent properties.
		/// Updated in GetFilterByOptions() and must not be loaded from or saved to the database.
		/// </summary>
		protected DateRange _FilterByRequestedShipDate = new DateRange();
		public virtual DateRange FilterByRequestedShipDate {
			get {
				return _FilterByRequestedShipDate;
			}
			set {
				_FilterByRequestedShipDate = value; 
				NonPersistentPropertyHasChanged("FilterByRequestedShipDate");
			}
		}
		
		protected int? _FilterBySoCustomerId;
		public virtual int? FilterBySoCustomerId {
			get {
				return _FilterBySoCustomerId;
			}
			set {
				if ((_FilterBySoCustomerId != value)) {
					_FilterBySoCustomerId = value; 
					NonPersistentPropertyHasChanged("FilterBySoCustomerId");
				}
			}
		}
		
		/// <summary>
		/// String containing required NonPersistent properties.
		/// Updated in GetFilterByOptions() and must not be loaded from or saved to the database.
		/// </summary>
		protected string _FilterByCity = string.Empty;
		public virtual string FilterByCity {
			get {
				return _FilterByCity;
			}
			set {
				if(value == null) value = string.Empty;
				if (_FilterByCity != value) {
					_FilterByCity = value;
					NonPersistentPropertyHasChanged("FilterByCity");
				}
			}
		}
		
		/// <summary>
		/// String containing required NonPersistent properties.
		/// Updated in GetFilterByOptions() and must not be loaded from or saved to the database.
		/// </summary>
		protected string _FilterByState = string.Empty;
		public virtual string FilterByState {
			get {
				return _FilterByState;
			}
			set {
				if(value == null) value = string.Empty;
				if (_FilterByState != value) {
					_FilterByState = value;
					NonPersistentPropertyHasChanged("FilterByState");
				}
			}
		}
		
		/// <summary>
		/// String containing required NonPersistent properties.
		/// Updated in GetFilterByOptions() and must not be loaded from or saved to the database.
		/// </summary>
		protected string _FilterByPostalCode = string.Empty;
		public virtual string FilterByPostalCode {
			get {
				return _FilterByPostalCode;
			}
			set {
				if(value == null) value = string.Empty;
				if (_FilterByPostalCode != value) {
					_FilterByPostalCode = value;
					NonPersistentPropertyHasChanged("FilterByPostalCode");
				}
			}
		}
		
		/// <summary>
		/// String containing required NonPersistent properties.
		/// Updated in GetFilterByOptions() and must not be loaded from or saved to the database.
		/// </summary>
		protected string _FilterByCountry = string.Empty;
		public virtual string FilterByCountry {
			get {
				return _FilterByCountry;
			}
			set {
				if(value == null) value = string.Empty;
				if (_FilterByCountry != value) {
					_FilterByCountry = value;
					NonPersistentPropertyHasChanged("FilterByCountry");
				}
			}
		}
		
		protected int? _FilterBySoPaymentTermsId;
		public virtual int? FilterBySoPaymentTermsId {
			get {
				return _FilterBySoPaymentTermsId;
			}
			set {
				if ((_FilterBySoPaymentTermsId != value)) {
					_FilterBySoPaymentTermsId = value; 
					NonPersistentPropertyHasChanged("FilterBySoPaymentTermsId");
				}
			}
		}
		
		/// <summary>
		/// String containing required NonPersistent properties.
		/// Updated in GetFilterByOptions() and must not be loaded from or saved to the database.
		/// </summary>
		protected string _FilterByPaymentMethod = string.Empty;
		public virtual string FilterByPaymentMethod {
			get {
				return _FilterByPaymentMethod;
			}
			set {
				if(value == null) value = string.Empty;
				if (_FilterByPaymentMethod != value) {
					_FilterByPaymentMethod = value;
					NonPersistentPropertyHasChanged("FilterByPaymentMethod");
				}
			}
		}
		
		/// <summary>
		/// String containing required NonPersistent properties.
		/// Updated in GetFilterByOptions() and must not be loaded from or saved to the database.
		/// </summary>
		protected string _FilterBySoCustom1 = string.Empty;
		public virtual string FilterBySoCustom1 {
			get {
				return _FilterBySoCustom1;
			}
			set {
				if(value == null) value = string.Empty;
				if (_FilterBySoCustom1 != value) {
					_FilterBySoCustom1 = value;
					NonPersistentPropertyHasChanged("FilterBySoCustom1");
				}
			}
		}
		
		/// <summary>
		/// String containing required NonPersistent properties.
		/// Updated in GetFilterByOptions() and must not be loaded from or saved to the database.
		/// </summary>
		protected string _FilterBySoCustom2 = string.Empty;
		public virtual string FilterBySoCustom2 {
			get {
				return _FilterBySoCustom2;
			}
			set {
				if(value == null) value = string.Empty;
				if (_FilterBySoCustom2 != value) {
					_FilterBySoCustom2 = value;
					NonPersistentPropertyHasChanged("FilterBySoCustom2");
				}
			}
		}
		
		/// <summary>
		/// String containing required NonPersistent properties.
		/// Updated in GetFilterByOptions() and must not be loaded from or saved to the database.
		/// </summary>
		protected string _FilterBySoCustom3 = string.Empty;
		public virtual string FilterBySoCustom3 {
			get {
				return _FilterBySoCustom3;
			}
			set {
				if(value == null) value = string.Empty;
				if (_FilterBySoCustom3 != value) {
					_FilterBySoCustom3 = value;
					NonPersistentPropertyHasChanged("FilterBySoCustom3");
				}
			}
		}
		
		protected int? _FilterBySoLocationId;
		public virtual int? FilterBySoLocationId {
			get {
				return _FilterBySoLocationId;
			}
			set {
				if ((_FilterBySoLocationId != value)) {
					_FilterBySoLocationId = value; 
					NonPersistentPropertyHasChanged("FilterBySoLocationId");
				}
			}
		}
		
		protected List<int> _ShownSearchCriteria = new List<int>();
		public List<int> ShownSearchCriteria {
			get {
				return _ShownSearchCriteria;
			}
			set {
				_ShownSearchCriteria = value;
			}
		}

		protected string _ReportTitle = string.Empty;
		public virtual string ReportTitle {
			get {
				return _ReportTitle;
			}
			set {
				if(value == null) value = string.Empty;
				if(_ReportTitle != value) {
					_ReportTitle = value; 
					NonPersistentPropertyHasChanged("ReportTitle");
				}
			}
		}

		protected bool _IsManualDescription;
		public virtual bool IsManualDescription {
			get {
				return _IsManualDescription;
			}
			set {
				if(_IsManualDescription != value) {
					_IsManualDescription = value; 
					NonPersistentPropertyHasChanged("IsManualDescription");
				}
			}
		}

		protected int _GroupBy;
		public virtual int GroupBy {
			get {
				return _GroupBy;
			}
			set {
				if(_GroupBy != value) {
					_GroupBy = value; 
					NonPersistentPropertyHasChanged("GroupBy");
				}
			}
		}

		protected int? _SortBy1;
		public virtual int? SortBy1 {
			get {
				return _SortBy1;
			}
			set {
				if ((_SortBy1 != value)) {
					_SortBy1 = value; 
					NonPersistentPropertyHasChanged("SortBy1");
				}
			}
		}

		protected int? _SortBy2;
		public virtual int? SortBy2 {
			get {
				return _SortBy2;
			}
			set {
				if ((_SortBy2 != value)) {
					_SortBy2 = value; 
					NonPersistentPropertyHasChanged("SortBy2");
				}
			}
		}

		protected int? _SortBy3;
		public virtual int? SortBy3 {
			get {
				return _SortBy3;
			}
			set {
				if ((_SortBy3 != value)) {
					_SortBy3 = value; 
					NonPersistentPropertyHasChanged("SortBy3");
				}
			}
		}

		protected bool _ShowFullOptions;
		public bool ShowFullOptions {
			get {
				return _ShowFullOptions;
			}
			set {
				_ShowFullOptions = value;
			}
		}

		#endregion

		#region Non-Persistent

		/// <summary>
		/// Gets the filter by options available for this report.
		/// Only properties in this returned list will be persisted and used during the criteria search.
		/// </summary>
		/// <returns>The filter options.</returns>
		public virtual List<string> GetFilterByOptions() {
			return new List<string>{ "FilterByOrderStatus", "FilterByInvoiceDate", "FilterByOrderDate", "FilterByRequestedShipDate", "FilterBySoCustomerId", "FilterByCity", "FilterByState", "FilterByPostalCode", "FilterByCountry", "FilterBySoPaymentTermsId", "FilterByPaymentMethod", "FilterBySoCustom1", "FilterBySoCustom2", "FilterBySoCustom3", "FilterBySoLocationId" };
		}
		
		/// <summary>
		/// Gets the default filter of this report.
		/// Only properties in this returned list will be persisted as defaults and used during the SetDefault process.
		/// </summary>
		/// <returns>The filter options.</returns>
		public virtual List<string> GetDefaultFilterByOptions() {
			// No filter is persisted as a default for this report, so SetDefault has nothing to
			// restore.
			List<string> filter = new List<string>();
			
			return filter;
		}
		
		/// <summary>
		/// Updates the report settings.
		/// </summary>
		/// <param name="s">The SavedReportSettings to update.</param>
		public virtual void UpdateReportSettings(SavedReportSettings s) {
			s.Name = ReportTitle;
			s.Description = ReportDescription;
			s.IsManualDescription = IsManualDescription;
			s.SoftwareVersion = InFlowConstants.SoftwareVersion;
			// Set the report type for this type of report.
			s.ReportType = "SalesOrderOperationalReport";
			s.IsAutoSave = IsAutoSave;
			s.IsLandscape = IsLandscape;
			s.ShowFullOptions = ShowFullOptions;
			// Serialize the filters and sort data to XML, and save it as the report settings data.
			s.Data = ToXml();
		}
		
		/// <summary>
		/// Updates this criteria object from the passed serialized report settings.
		/// </summary>
		/// <param name="s">The SavedReportSettings to update from.</param>
		public virtual void UpdateFromSavedReportSettings(SavedReportSettings s) {
			// The type check runs before any field is touched, so settings of another report type
			// leave this object unchanged.
			if (s.ReportType != "SalesOrderOperationalReport") {
				throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");
			}
			// Metadata is loaded first and the XML second, so any matching value inside the XML
			// replaces the one copied from the settings record.
			UpdateMetadataFromSavedReportSettings(s);
			SavedReportSettingsDeserializer.FromXml(this, s.Data);
		}
		
		/// <summary>
		/// Updates the properties derived from the SavedReportSettings for this business object.
		/// </summary>
		/// <param name="s">The SavedReportSettings.</param>
		protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s) {
			// Assigns the fields directly instead of the setters. This avoids change notifications
			// and keeps the ReportDescription setter from forcing the manual description flag on.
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
		/// Gets the report settings.
		/// </summary>
		/// <returns>The SavedReportSettings.</returns>
		public virtual SavedReportSettings GetReportSettings(){
			SavedReportSettings s = SavedReportSettings.NewSavedReportSettings();
			UpdateReportSettings(s);
			return s;
		}
		
		/// <summary>
		/// Serializes the business object to XML.
		/// </summary>
		/// <returns>The xml string.</returns>
		public virtual string ToXml() {
			using(MemoryStream stream = new MemoryStream())
			{
				// The writer emits UTF-8 with a byte order mark, and the StreamReader below reads
				// it with the same encoding, which consumes that mark.
				XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
				writer.WriteStartDocument();
				writer.WriteStartElement("SavedReportSettings");

				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByOrderStatus, "FilterByOrderStatus", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByInvoiceDate, "FilterByInvoiceDate", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByOrderDate, "FilterByOrderDate", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByRequestedShipDate, "FilterByRequestedShipDate", writer);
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
				SavedReportSettingsDeserializer.WriteXmlProperty(ReportTitle, "ReportTitle", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ReportDescription, "ReportDescription", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(IsManualDescription, "IsManualDescription", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(GroupBy, "GroupBy", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy1, "SortBy1", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy2, "SortBy2", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy3, "SortBy3", writer);

				// The element names written here must match the property names, because the
				// deserializer restores values by name.
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderNumber, "ShowOrderNumber", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowPONumber, "ShowPONumber", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCustomerName, "ShowCustomerName", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowBillingAddress, "ShowBillingAddress", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowShippingAddress, "ShowShippingAddress", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderStatus, "ShowOrderStatus", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowLocation, "ShowLocation", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowPaymentTerms, "ShowPaymentTerms", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowPaymentMethod, "ShowPaymentMethod", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowOrderDate, "ShowOrderDate", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowRequestShipDate, "ShowRequestShipDate", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom1, "ShowSoCustom1", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom2, "ShowSoCustom2", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowSoCustom3, "ShowSoCustom3", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHTotal, "ShowCuHTotal", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFTotal, "ShowCuFTotal", writer);
				
				// The flags after this point and ShownSearchCriteria are written to XML but are
				// not part of GetFilterByOptions.
				SavedReportSettingsDeserializer.WriteXmlProperty(ShownSearchCriteria, "ShownSearchCriteria", writer);

				writer.WriteEndElement();
				writer.WriteEndDocument();
				writer.Flush();
				// The stream must be rewound after flushing or the reader would start at the end
				// and return an empty string.
				stream.Position = 0;
				
				string xml;
				using (var sr = new StreamReader(stream, Encoding.UTF8)) {
					xml = sr.ReadToEnd();
				}
				return xml;
			}
		}
		
		/// <summary>
		/// Adds a PropertyChanged event handler on the current object.  Used to refresh the Sort Display on change.
		/// </summary>
		protected virtual void AddPropertyChangedHandler(){
			// Derived classes supply the handler. When they return null, the base class attaches
			// nothing.
			PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if(handler != null) {
				PropertyChanged += handler;
			}
		}
		
		/// <summary>
		/// Gets the PropertyChanged handler for the Current Object.
		/// </summary>
		/// <returns>The PropertyChanged EventHandler.</returns>
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler(){
			return null;
		}
		
		/// <summary>
		/// Event subscriptions are not kept across serialization, so the handler has to be attached
		/// again after deserializing.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
		}
		#endregion

		protected override void AddAuthorizationRules() {
		}

		/// <summary>
		/// Static defaults are set before the handler is attached, so those assignments reach no
		/// handler. The rules are checked last, against the finished defaults.
		/// </summary>
		protected GenReportSalesOrderOperationParam() {
			/* Require use of factory methods */
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}
		
		public virtual bool CanAddObject(){
			return true;
		}
		
		public virtual bool CanGetObject(){
			return true;
		}

		public virtual bool CanDeleteObject(){
			return true;
		}
		
		public virtual bool CanEditObject(){
			return true;
		}
		
		#region IReportParam Members

		public IReportParam CloneReportParam(){
			return ((IReportParam)Clone());
		}

		/// <summary>
		/// The user id is stamped before the save. On a validation failure this object is attached
		/// to the exception so callers can report its broken rules.
		/// </summary>
		public override ReportSalesOrderOperationParam Save() {
			GenDoBeforeSave();
			try {
				ReportSalesOrderOperationParam retVal = base.Save();
				// The after-save hook runs on the returned instance, not on this one, because the
				// save can return a different object.
				retVal.GenDoAfterSave();
				return retVal;
			} 
			catch (ValidationException ex) {
				ex.Data["BusinessObject"] = this;
				throw;
			}
		}
		
		public IReportParam SaveReportParam(){
			return Save();
		}
		#endregion
		
		#region Pseudo Events
		
		internal virtual void GenDoBeforeSave(){
			// Assigned to the field directly, so the change raises no notification.
			_LastModUserId = CurrentSession.LoggedInUserId;
			DoBeforeSave();
		}
		
		internal virtual void GenDoAfterSave(){
			DoAfterSave();
		}

		/// <summary>
		/// Allows derived classes to do extra processing before saving.
		/// This method should be overridden rather than using an event handler.
		/// Usually used to do any preperation work for saving the BO.
		/// </summary>
		internal virtual void DoBeforeSave(){}

		/// <summary>
		/// Allows derived classes to do extra processing after saving.
		/// This method should be overridden rather than using an event handler.
		/// Usually used to do any post-save cleanup and updating of BO properties.
		/// </summary>
		internal virtual void DoAfterSave(){}
		
		/// <summary>
		/// Allows the business object to update derived values after loading.
		/// </summary>
		public virtual void UpdateDataAfterLoading(){}
		
		#endregion
		
		#region ValidationRules

		public virtual List<BrokenRule> GetFullBrokenRules() {
			List<BrokenRule> brokenRules = new List<BrokenRule>();
			brokenRules.AddRange(BrokenRulesCollection);
			return brokenRules;
		}

		protected override void AddBusinessRules() {
		}

		#endregion
		
		/// <summary>
		/// Sets the static default values for this BO.
		/// </summary>
		protected virtual void SetStaticDefaultValues() {
			// The title is set through the field so no notification is raised while the object is
			// being built.
			_ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.SalesOrderOperationalReport);
			ShowOrderNumber = true;
			ShowPONumber = false;
			ShowCustomerName = true;
			ShowBillingAddress = false;
			ShowShippingAddress = false;
			ShowOrderStatus = true;
			ShowLocation = false;
			ShowPaymentTerms = false;
			ShowPaymentMethod = false;
			ShowOrderDate = true;
			ShowRequestShipDate = true;
			ShowSoCustom1 = false;
			ShowSoCustom2 = false;
			ShowSoCustom3 = false;
			ShowCuHTotal = true;
			ShowCuFTotal = false;
			// GroupBy and SortBy1 keep the values shown here until the user or saved settings
			// change them.
			GroupBy = 2;
			SortBy1 = 1;
			IsAutoSave = true;
			IsLandscape = false;
			ShowFullOptions = false;
		}

		/// <summary>
		/// The identity comes from the settings record id, which is 0 until an insert or fetch
		/// copies it back.
		/// </summary>
		protected override object GetIdValue() {
			return _SavedReportSettingsId;
		}

		#region Logging
		[NonSerialized()]
		protected static readonly log4net.ILog log 
			= log4net.LogManager.GetLogger(typeof(ReportSalesOrderOperationParam));
		#endregion
		
		#region Report Params
		
		protected bool _ShowOrderNumber = true;
        public bool ShowOrderNumber {
			get {
				return _ShowOrderNumber;
			}
			set {
				if (_ShowOrderNumber != value) {
					_ShowOrderNumber = value;
					PropertyHasChanged("ShowOrderNumber");
				}
			}
		}
		
		protected bool _EnableShowOrderNumber = true;
        public bool EnableShowOrderNumber {
			get {
				return _EnableShowOrderNumber;
			}
			set {
				if (_EnableShowOrderNumber != value) {
					_EnableShowOrderNumber = value;
					PropertyHasChanged("EnableShowOrderNumber");
				}
			}
		}
		
		protected bool _ShowPONumber = true;
        public bool ShowPONumber {
			get {
				return _ShowPONumber;
			}
			set {
				if (_ShowPONumber != value) {
					_ShowPONumber = value;
					PropertyHasChanged("ShowPONumber");
				}
			}
		}
		
		protected bool _EnableShowPONumber = true;
        public bool EnableShowPONumber {
			get {
				return _EnableShowPONumber;
			}
			set {
				if (_EnableShowPONumber != value) {
					_EnableShowPONumber = value;
					PropertyHasChanged("EnableShowPONumber");
				}
			}
		}
		
		protected bool _ShowCustomerName = true;
        public bool ShowCustomerName {
			get {
				return _ShowCustomerName;
			}
			set {
				if (_ShowCustomerName != value) {
					_ShowCustomerName = value;
					PropertyHasChanged("ShowCustomerName");
				}
			}
		}
		
		protected bool _EnableShowCustomerName = true;
        public bool EnableShowCustomerName {
			get {
				return _EnableShowCustomerName;
			}
			set {
				if (_EnableShowCustomerName != value) {
					_EnableShowCustomerName = value;
					PropertyHasChanged("EnableShowCustomerName");
				}
			}
		}
		
		protected bool _ShowBillingAddress = true;
        public bool ShowBillingAddress {
			get {
				return _ShowBillingAddress;
			}
			set {
				if (_ShowBillingAddress != value) {
					_ShowBillingAddress = value;
					PropertyHasChanged("ShowBillingAddress");
				}
			}
		}
		
		protected bool _EnableShowBillingAddress = true;
        public bool EnableShowBillingAddress {
			get {
				return _EnableShowBillingAddress;
			}
			set {
				if (_EnableShowBillingAddress != value) {
					_EnableShowBillingAddress = value;
					PropertyHasChanged("EnableShowBillingAddress");
				}
			}
		}

		protected bool _ShowShippingAddress = true;
        public bool ShowShippingAddress {
			get {
				return _ShowShippingAddress;
			}
			set {
				if (_ShowShippingAddress != value) {
					_ShowShippingAddress = value;
					PropertyHasChanged("ShowShippingAddress");
				}
			}
		}
		
		protected bool _EnableShowShippingAddress = true;
        public bool EnableShowShippingAddress {
			get {
				return _EnableShowShippingAddress;
			}
			set {
				if (_EnableShowShippingAddress != value) {
					_EnableShowShippingAddress = value;
					PropertyHasChanged("EnableShowShippingAddress");
				}
			}
		}

		protected bool _ShowOrderStatus = true;
        public bool ShowOrderStatus {
			get {
				return _ShowOrderStatus;
			}
			set {
				if (_ShowOrderStatus != value) {
					_ShowOrderStatus = value;
					PropertyHasChanged("ShowOrderStatus");
				}
			}
		}
		
		protected bool _EnableShowOrderStatus = true;
        public bool EnableShowOrderStatus {
			get {
				return _EnableShowOrderStatus;
			}
			set {
				if (_EnableShowOrderStatus != value) {
					_EnableShowOrderStatus = value;
					PropertyHasChanged("EnableShowOrderStatus");
				}
			}
		}

		protected bool _ShowLocation = true;
        public bool ShowLocation {
			get {
				return _ShowLocation;
			}
			set {
				if (_ShowLocation != value) {
					_ShowLocation = value;
					PropertyHasChanged("ShowLocation");
				}
			}
		}
		
		protected bool _EnableShowLocation = true;
        public bool EnableShowLocation {
			get {
				return _EnableShowLocation;
			}
			set {
				if (_EnableShowLocation != value) {
					_EnableShowLocation = value;
					PropertyHasChanged("EnableShowLocation");
				}
			}
		}
		
		protected bool _ShowPaymentTerms = true;
        public bool ShowPaymentTerms {
			get {
				return _ShowPaymentTerms;
			}
			set {
				if (_ShowPaymentTerms != value) {
					_ShowPaymentTerms = value;
					PropertyHasChanged("ShowPaymentTerms");
				}
			}
		}
		
		protected bool _EnableShowPaymentTerms = true;
        public bool EnableShowPaymentTerms {
			get {
				return _EnableShowPaymentTerms;
			}
			set {
				if (_EnableShowPaymentTerms != value) {
					_EnableShowPaymentTerms = value;
					PropertyHasChanged("EnableShowPaymentTerms");
				}
			}
		}

		protected bool _ShowPaymentMethod = true;
        public bool ShowPaymentMethod {
			get {
				return _ShowPaymentMethod;
			}
			set {
				if (_ShowPaymentMethod != value) {
					_ShowPaymentMethod = value;
					PropertyHasChanged("ShowPaymentMethod");
				}
			}
		}
		
		protected bool _EnableShowPaymentMethod = true;
        public bool EnableShowPaymentMethod {
			get {
				return _EnableShowPaymentMethod;
			}
			set {
				if (_EnableShowPaymentMethod != value) {
					_EnableShowPaymentMethod = value;
					PropertyHasChanged("EnableShowPaymentMethod");
				}
			}
		}
		
		protected bool _ShowOrderDate = true;
        public bool ShowOrderDate {
			get {
				return _ShowOrderDate;
			}
			set {
				if (_ShowOrderDate != value) {
					_ShowOrderDate = value;
					PropertyHasChanged("ShowOrderDate");
				}
			}
		}
		
		protected bool _EnableShowOrderDate = true;
        public bool EnableShowOrderDate {
			get {
				return _EnableShowOrderDate;
			}
			set {
				if (_EnableShowOrderDate != value) {
					_EnableShowOrderDate = value;
					PropertyHasChanged("EnableShowOrderDate");
				}
			}
		}

		protected bool _ShowRequestShipDate = true;
        public bool ShowRequestShipDate {
			get {
				return _ShowRequestShipDate;
			}
			set {
				if (_ShowRequestShipDate != value) {
					_ShowRequestShipDate = value;
					PropertyHasChanged("ShowRequestShipDate");
				}
			}
		}
		
		protected bool _EnableShowRequestShipDate = true;
        public bool EnableShowRequestShipDate {
			get {
				return _EnableShowRequestShipDate;
			}
			set {
				if (_EnableShowRequestShipDate != value) {
					_EnableShowRequestShipDate = value;
					PropertyHasChanged("EnableShowRequestShipDate");
				}
			}
		}
		
		protected bool _ShowSoCustom1 = true;
        public bool ShowSoCustom1 {
			get {
				return _ShowSoCustom1;
			}
			set {
				if (_ShowSoCustom1 != value) {
					_ShowSoCustom1 = value;
					PropertyHasChanged("ShowSoCustom1");
				}
			}
		}
		
		protected bool _EnableShowSoCustom1 = true;
        public bool EnableShowSoCustom1 {
			get {
				return _EnableShowSoCustom1;
			}
			set {
				if (_EnableShowSoCustom1 != value) {
					_EnableShowSoCustom1 = value;
					PropertyHasChanged("EnableShowSoCustom1");
				}
			}
		}
		
		protected bool _ShowSoCustom2 = true;
        public bool ShowSoCustom2 {
			get {
				return _ShowSoCustom2;
			}
			set {
				if (_ShowSoCustom2 != value) {
					_ShowSoCustom2 = value;
					PropertyHasChanged("ShowSoCustom2");
				}
			}
		}
		
		protected bool _EnableShowSoCustom2 = true;
        public bool EnableShowSoCustom2 {
			get {
				return _EnableShowSoCustom2;
			}
			set {
				if (_EnableShowSoCustom2 != value) {
					_EnableShowSoCustom2 = value;
					PropertyHasChanged("EnableShowSoCustom2");
				}
			}
		}
		
		protected bool _ShowSoCustom3 = true;
        public bool ShowSoCustom3 {
			get {
				return _ShowSoCustom3;
			}
			set {
				if (_ShowSoCustom3 != value) {
					_ShowSoCustom3 = value;
					PropertyHasChanged("ShowSoCustom3");
				}
			}
		}
		
		protected bool _EnableShowSoCustom3 = true;
        public bool EnableShowSoCustom3 {
			get {
				return _EnableShowSoCustom3;
			}
			set {
				if (_EnableShowSoCustom3 != value) {
					_EnableShowSoCustom3 = value;
					PropertyHasChanged("EnableShowSoCustom3");
				}
			}
		}
		
		protected bool _ShowCuHTotal = true;
        public bool ShowCuHTotal {
			get {
				return _ShowCuHTotal;
			}
			set {
				if (_ShowCuHTotal != value) {
					_ShowCuHTotal = value;
					PropertyHasChanged("ShowCuHTotal");
				}
			}
		}
		
		protected bool _EnableShowCuHTotal = true;
        public bool EnableShowCuHTotal {
			get {
				return _EnableShowCuHTotal;
			}
			set {
				if (_EnableShowCuHTotal != value) {
					_EnableShowCuHTotal = value;
					PropertyHasChanged("EnableShowCuHTotal");
				}
			}
		}
		
		protected bool _ShowCuFTotal = true;
        public bool ShowCuFTotal {
			get {
				return _ShowCuFTotal;
			}
			set {
				if (_ShowCuFTotal != value) {
					_ShowCuFTotal = value;
					PropertyHasChanged("ShowCuFTotal");
				}
			}
		}
		
		protected bool _EnableShowCuFTotal = true;
        public bool EnableShowCuFTotal {
			get {
				return _EnableShowCuFTotal;
			}
			set {
				if (_EnableShowCuFTotal != value) {
					_EnableShowCuFTotal = value;
					PropertyHasChanged("EnableShowCuFTotal");
				}
			}
		}
		
		/// <summary>
		/// Maps column numbers 1 to 16 onto the Show flags; GetShownColumns uses the same numbers,
		/// so both methods must change together. Any number that is absent turns its column off, so
		/// an empty list hides every column. Example: passing {1, 3, 15} shows only order number,
		/// customer name and ShowCuHTotal.
		/// </summary>
		public void UpdateShownColumns(List<int> selectedColumns){
			ShowOrderNumber = (selectedColumns.Contains(1));
			ShowPONumber = (selectedColumns.Contains(2));
			ShowCustomerName = (selectedColumns.Contains(3));
			ShowBillingAddress = (selectedColumns.Contains(4));
			ShowShippingAddress = (selectedColumns.Contains(5));
			ShowOrderStatus = (selectedColumns.Contains(6));
			ShowLocation = (selectedColumns.Contains(7));
			ShowPaymentTerms = (selectedColumns.Contains(8));
			ShowPaymentMethod = (selectedColumns.Contains(9));
			ShowOrderDate = (selectedColumns.Contains(10));
			ShowRequestShipDate = (selectedColumns.Contains(11));
			ShowSoCustom1 = (selectedColumns.Contains(12));
			ShowSoCustom2 = (selectedColumns.Contains(13));
			ShowSoCustom3 = (selectedColumns.Contains(14));
			ShowCuHTotal = (selectedColumns.Contains(15));
			ShowCuFTotal = (selectedColumns.Contains(16));
		}
		
		/// <summary>
		/// Returns the column numbers in ascending order because the checks run from 1 to 16. With
		/// the defaults from SetStaticDefaultValues the result is {1, 3, 6, 10, 11, 15}.
		/// </summary>
		public List<int> GetShownColumns(){
			List<int> selectedColumns = new List<int>();
			if(ShowOrderNumber) selectedColumns.Add(1);
			if(ShowPONumber) selectedColumns.Add(2);
			if(ShowCustomerName) selectedColumns.Add(3);
			if(ShowBillingAddress) selectedColumns.Add(4);
			if(ShowShippingAddress) selectedColumns.Add(5);
			if(ShowOrderStatus) selectedColumns.Add(6);
			if(ShowLocation) selectedColumns.Add(7);
			if(ShowPaymentTerms) selectedColumns.Add(8);
			if(ShowPaymentMethod) selectedColumns.Add(9);
			if(ShowOrderDate) selectedColumns.Add(10);
			if(ShowRequestShipDate) selectedColumns.Add(11);
			if(ShowSoCustom1) selectedColumns.Add(12);
			if(ShowSoCustom2) selectedColumns.Add(13);
			if(ShowSoCustom3) selectedColumns.Add(14);
			if(ShowCuHTotal) selectedColumns.Add(15);
			if(ShowCuFTotal) selectedColumns.Add(16);
			return selectedColumns;
		}
		
		#endregion
																
		#region Standard Data Access

		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() {
			return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// Used by Csla to create a new (PreLoaded/Default) instance of an object.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create() {
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Sets the default values for this BO.
		/// </summary>
		public virtual void DoSetDefaultValues() {
		}
		
		/// <summary>
		/// Used by Csla to retrieve an object from the Data Store.
		/// </summary>
		/// <param name="criteria">The Criteria object for the search.</param>
		protected virtual void DataPortal_Fetch(Criteria criteria) {
			try {
				DataPortal_FetchBody(criteria);
			}
			catch (Exception ex) {
				// Catching our own exception avoids a double-wrap of ServerReturnedExceptions.
				if (ex is ServerReturnedException) {
					throw;
				} else if (ex is SqlException) {
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				} else {
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Populates the current object's values by using the Criteria object for the search.
		/// </summary>
		/// <param name="criteria">The Criteria object for the search.</param>
		protected virtual void DataPortal_FetchBody(Criteria criteria) {

			// When the Criteria carries a settings record, no database read is made. Otherwise the
			// record is loaded by Id.
			SavedReportSettings s = criteria.SavedReport;
			if (s == null) {
				s = SavedReportSettings.GetSavedReportSettings(criteria.Id);
			}
			UpdateFromSavedReportSettings(s);
		}

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert() {
			try {
				DataPortal_InsertBody();
			} catch (Exception ex) {
				// Catching our own exception avoids a double-wrap of ServerReturnedExceptions.
				if (ex is ServerReturnedException) {
					throw;
				} else if (ex is SqlException) {
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				} else {
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Performs an actual data store insert/create operation.
		/// </summary>
		protected virtual void DataPortal_InsertBody() {
			// After the save, the metadata is copied back so this object picks up the new
			// SavedReportSettingsId and the audit values.
			SavedReportSettings s = GetReportSettings();
			s = s.Save();
			UpdateMetadataFromSavedReportSettings(s);
		}

		/// <summary>
		/// Persists changes to an instance of the object.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update() {
			try {
				DataPortal_UpdateBody();
			} catch (Exception ex) {
				// Catching our own exception avoids a double-wrap of ServerReturnedExceptions.
				if (ex is ServerReturnedException || ex is DataPortalException) {
					throw;
				} else if (ex is SqlException) {
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				} else {
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Performs an actual data store update operation.
		/// </summary>
		protected virtual void DataPortal_UpdateBody() {
			using (ConnectionManager conMgr = ConnectionManager.GetManager()) {
				// Loads the stored record by this object's id, overwrites it with the current
				// settings and saves it. This only works if the record already exists.
				SavedReportSettings s = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);
				UpdateReportSettings(s);
				s.Save();
				UpdateMetadataFromSavedReportSettings(s);
			}
		}
		
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf() {
			// Deleting self goes through the delete by Criteria path, so it uses the same error
			// handling.
			DataPortal_Delete(new Criteria(_SavedReportSettingsId));
		}

		/// <summary>
		/// Does the final deletion of the object from the Data Store.
		/// </summary>
		/// <param name="criteria">The Criteria for retrieving this object.</param>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria) {
			try {
				DataPortal_DeleteBody(criteria);
			}
			catch (Exception ex) {
				// Catching our own exception avoids a double-wrap of ServerReturnedExceptions.
				if (ex is ServerReturnedException) {
					throw;
				} else if (ex is SqlException) {
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				} else {
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Performs an actual data store deletion operation.
		/// </summary>
		/// <param name="criteria">The Criteria for retrieving this object.</param>
		protected virtual void DataPortal_DeleteBody(Criteria criteria) {
			GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
		}
		
		#endregion

		#region Constructors
		
		/// <summary>
		/// Holds either an id or a settings record, never both. With the record constructor, Id
		/// stays 0 and the fetch uses the record. With the id constructor, SavedReport stays null.
		/// </summary>
		[Serializable()]
		protected class Criteria : CriteriaBase {
			/*** Attributes ***/
			protected int _id;
			public int Id {
				get{ return _id; }
			} 
			
			protected SavedReportSettings _savedReport;
			
			public Criteria(int id)
				: base(typeof(ReportSalesOrderOperationParam)) {
				_id = id;
			}
			
			public Criteria(SavedReportSettings s)
				: base(typeof(ReportSalesOrderOperationParam)) {
				_savedReport = s;
			}
			
			/// <summary>
			/// Gets the SavedReportSettings if this Criteria was created with one. Otherwise null.
			/// </summary>
			public SavedReportSettings SavedReport {
				get {
					return _savedReport;
				}
			}
		}
		
		#endregion
		
	}
}
