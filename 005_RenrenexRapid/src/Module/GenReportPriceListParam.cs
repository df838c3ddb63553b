/*
 * Holds the settings for a price-list report as a CSLA business object and stores them in a
 * SavedReportSettings record. The constructor applies defaults and checks the rules. The Save,
 * Fetch, Insert, Update and Delete paths all work through SavedReportSettings, copying its
 * metadata into this object's fields. Filter, sort, grouping and column-visibility values travel
 * as an XML blob: ToXml writes them, and SavedReportSettingsDeserializer.FromXml reads them back.
 * Title, description, autosave, landscape and ShowFullOptions are stored as separate
 * SavedReportSettings properties. Column visibility can also be set or read as a list of numeric
 * column codes from 1 to 18.
 */
using System;
using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;
using System.ComponentModel;
using System.Collections.Generic;
using Csla.Validation;
using Csla.Core;

using System.IO;
using System.Xml;
using System.Text;

namespace Renrenex.Rapid.Module
{

	/// <summary>
	/// Marked serializable so the object can cross the CSLA data portal and be deep-cloned by
	/// Clone. Field-level state is therefore what gets copied, and event handlers are reattached in
	/// OnDeserialized.
	/// </summary>
	[Serializable()]
	public class GenReportPriceListParam : RenrenexBusinessBase<ReportPriceListParam>, IReportParam
	{
		
		/// <summary>
		/// Key of the backing SavedReportSettings row; it is 0 until an insert or fetch copies the
		/// real id in through UpdateMetadataFromSavedReportSettings. It is also the value
		/// GetIdValue returns, so CSLA identity follows it.
		/// </summary>
		protected int _SavedReportSettingsId = 0;
		[DataObjectField(true, true), 
        ]
		public virtual int SavedReportSettingsId {
			get {
				return _SavedReportSettingsId;
                }
        }
		
		/// <summary>
		/// Starts as eight zero bytes and has no setter; the getter returns the array itself, so a
		/// caller holding it sees and makes in-place changes.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];
		public virtual byte[] Timestamp {
			get {
				return _Timestamp;
                }
        }
		
		
		
		/// <summary>
		/// Overwritten with the logged-in user in GenDoBeforeSave and refreshed from the saved
		/// record after insert, update and fetch, so values set here by callers do not survive a
		/// save.
		/// </summary>
		protected int _LastModUserId = 0;
        public virtual int LastModUserId {
			get {
				return _LastModUserId;
                }
			set {
				if (_LastModUserId != value) {
					_LastModUserId = value;
					PropertyHasChanged("LastModUserId");
                    }
                }
        }

		/// <summary>
		/// Only filled from SavedReportSettings.LastModDttm during metadata loading; no code in
		/// this class sets it to the current time.
		/// </summary>
		protected SmartDate _LastModDttm;
        public virtual SmartDate LastModDttm {
			get {
				return _LastModDttm;
                }
			set {
				if (_LastModDttm != value) {
					_LastModDttm = value;
					PropertyHasChanged("LastModDttm");
                    }
                }
        }

		/// <summary>
		/// Persisted as a property of SavedReportSettings rather than inside the XML blob; it
		/// defaults to true in SetStaticDefaultValues.
		/// </summary>
		protected bool _IsAutoSave = false;
        public virtual bool IsAutoSave {
			get {
				return _IsAutoSave;
                }
			set {
				if (_IsAutoSave != value) {
					_IsAutoSave = value;
					PropertyHasChanged("IsAutoSave");
                    }
                }
        }
		
		/// <summary>
		/// Like IsAutoSave, this travels on SavedReportSettings itself, not in ToXml output.
		/// </summary>
		protected bool _IsLandscape = false;
        public virtual bool IsLandscape {
			get {
				return _IsLandscape;
                }
			set {
				if (_IsLandscape != value) {
					_IsLandscape = value;
					PropertyHasChanged("IsLandscape");
                    }
                }
        }
		
		/// <summary>
		/// Null is stored as an empty string, so clearing with null and with "" behave the same.
		/// Any real change also sets _IsManualDescription straight on the field, which raises no
		/// IsManualDescription notification.
		/// </summary>
		protected string _ReportDescription = string.Empty;
		public virtual string ReportDescription {
			get {
				return _ReportDescription;
                }
			set {
                if (value == null)
                    value = string.Empty;
				if (_ReportDescription != value) {
					_ReportDescription = value;
					this._IsManualDescription = true;
					PropertyHasChanged("ReportDescription");
                    }
                }
        }
		
		/// <summary>
		/// Goes through the ReportDescription setter, which marks the description as manual, and
		/// then flips the flag back to false. Example: with the description "A" and the flag false,
		/// SetAutoDescription("B") stores "B" and leaves the flag false. With the flag true,
		/// SetAutoDescription("A") changes no text but still clears the flag.
		/// </summary>
		protected virtual void SetAutoDescription(string newDescription) {
			ReportDescription = newDescription;
			IsManualDescription = false;
		}
		
		/// <summary>
		/// The filter and option properties report changes through NonPersistentPropertyHasChanged
		/// instead of PropertyHasChanged. Their values persist only through the XML built by ToXml.
		/// </summary>
		protected int? _FilterByCategoryId = null;
        public virtual int? FilterByCategoryId {
			get {
				return _FilterByCategoryId;
                }
			set {
				if (_FilterByCategoryId != value) {
					_FilterByCategoryId = value;
					NonPersistentPropertyHasChanged("FilterByCategoryId");
                    }
                }
        }

		/// <summary>
		/// The setter compares list references, not contents: assigning a new list with the same
		/// ids still counts as a change, while adding to the list that the getter returns raises no
		/// notification.
		/// </summary>
		protected List<int> _FilterByProdId = new List<int>();
        public virtual List<int> FilterByProdId {
			get {
				return _FilterByProdId;
                }
			set {
				if (_FilterByProdId != value) {
					_FilterByProdId = value;
					NonPersistentPropertyHasChanged("FilterByProdId");
                    }
                }
        }

		
		/// <summary>
		/// FilterByProductCustom1 to FilterByProductCustom10 share one pattern: null becomes an
		/// empty string, and a notification fires only when the text actually differs.
		/// </summary>
		protected string _FilterByProductCustom1 = string.Empty;
		public virtual string FilterByProductCustom1 {
			get {
				return _FilterByProductCustom1;
                }
			set {
                if (value == null)
                    value = string.Empty;
				if (_FilterByProductCustom1 != value) {
					_FilterByProductCustom1 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom1");
                    }
                }
        }
		
		protected string _FilterByProductCustom2 = string.Empty;
		public virtual string FilterByProductCustom2 {
			get {
				return _FilterByProductCustom2;
                }
			set {
                if (value == null)
                    value = string.Empty;
				if (_FilterByProductCustom2 != value) {
					_FilterByProductCustom2 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom2");
                    }
                }
        }
		
		protected string _FilterByProductCustom3 = string.Empty;
		public virtual string FilterByProductCustom3 {
			get {
				return _FilterByProductCustom3;
                }
			set {
                if (value == null)
                    value = string.Empty;
				if (_FilterByProductCustom3 != value) {
					_FilterByProductCustom3 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom3");
                    }
                }
        }
		
		protected string _FilterByProductCustom4 = string.Empty;
		public virtual string FilterByProductCustom4 {
			get {
				return _FilterByProductCustom4;
                }
			set {
                if (value == null)
                    value = string.Empty;
				if (_FilterByProductCustom4 != value) {
					_FilterByProductCustom4 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom4");
                    }
                }
        }
		
		protected string _FilterByProductCustom5 = string.Empty;
		public virtual string FilterByProductCustom5 {
			get {
				return _FilterByProductCustom5;
                }
			set {
                if (value == null)
                    value = string.Empty;
				if (_FilterByProductCustom5 != value) {
					_FilterByProductCustom5 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom5");
                    }
                }
        }
		
		protected string _FilterByProductCustom6 = string.Empty;
		public virtual string FilterByProductCustom6 {
			get {
				return _FilterByProductCustom6;
                }
			set {
                if (value == null)
                    value = string.Empty;
				if (_FilterByProductCustom6 != value) {
					_FilterByProductCustom6 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom6");
                    }
                }
        }
		
		protected string _FilterByProductCustom7 = string.Empty;
		public virtual string FilterByProductCustom7 {
			get {
				return _FilterByProductCustom7;
                }
			set {
                if (value == null)
                    value = string.Empty;
				if (_FilterByProductCustom7 != value) {
					_FilterByProductCustom7 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom7");
                    }
                }
        }
		
		protected string _FilterByProductCustom8 = string.Empty;
		public virtual string FilterByProductCustom8 {
			get {
				return _FilterByProductCustom8;
                }
			set {
                if (value == null)
                    value = string.Empty;
				if (_FilterByProductCustom8 != value) {
					_FilterByProductCustom8 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom8");
                    }
                }
        }
		
		protected string _FilterByProductCustom9 = string.Empty;
		public virtual string FilterByProductCustom9 {
			get {
				return _FilterByProductCustom9;
                }
			set {
                if (value == null)
                    value = string.Empty;
				if (_FilterByProductCustom9 != value) {
					_FilterByProductCustom9 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom9");
                    }
                }
        }
		
		protected string _FilterByProductCustom10 = string.Empty;
		public virtual string FilterByProductCustom10 {
			get {
				return _FilterByProductCustom10;
            }
			set {
                if (value == null)
                    value = string.Empty;
				if (_FilterByProductCustom10 != value) {
					_FilterByProductCustom10 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom10");
                    }
                }
        }
		
		/// <summary>
		/// Null means no pricing scheme was chosen; ToXml writes the nullable value as is.
		/// </summary>
		protected int? _OptionPricingSchemeId = null;
        public virtual int? OptionPricingSchemeId {
			get {
				return _OptionPricingSchemeId;
                }
			set {
				if (_OptionPricingSchemeId != value) {
					_OptionPricingSchemeId = value;
					NonPersistentPropertyHasChanged("OptionPricingSchemeId");
                    }
                }
        }
		
		/// <summary>
		/// Nullable like the scheme id; nothing in this class limits its range.
		/// </summary>
		protected decimal? _OptionDiscountPercentage = null;
        public virtual decimal? OptionDiscountPercentage {
			get {
				return _OptionDiscountPercentage;
                }
			set {
				if (_OptionDiscountPercentage != value) {
					_OptionDiscountPercentage = value;
					NonPersistentPropertyHasChanged("OptionDiscountPercentage");
                    }
                }
        }
		
		/// <summary>
		/// Saved as SavedReportSettings.Name and also written into the XML; SetStaticDefaultValues
		/// fills it with the display name of the PriceList report.
		/// </summary>
		protected string _ReportTitle = string.Empty;
		public virtual string ReportTitle {
			get {
				return _ReportTitle;
                }
			set {
                if (value == null)
                    value = string.Empty;
				if (_ReportTitle != value) {
					_ReportTitle = value;
					NonPersistentPropertyHasChanged("ReportTitle");
                    }
                }
        }
		
		/// <summary>
		/// Tracks whether the description was typed by the user (true) or generated (false); the
		/// ReportDescription setter and SetAutoDescription are the two writers besides metadata
		/// loading.
		/// </summary>
		protected bool _IsManualDescription = false;
        public virtual bool IsManualDescription {
			get {
				return _IsManualDescription;
                }
			set {
				if (_IsManualDescription != value) {
					_IsManualDescription = value;
					NonPersistentPropertyHasChanged("IsManualDescription");
                    }
                }
        }
		
		/// <summary>
		/// The numeric codes for GroupBy and the SortBy properties are passed through unchanged to
		/// the XML; the constructor defaults are GroupBy 2, SortBy1 2 and SortBy2 1.
		/// </summary>
		protected int _GroupBy = 0;
        public virtual int GroupBy {
			get {
				return _GroupBy;
                }
			set {
				if (_GroupBy != value) {
					_GroupBy = value;
					NonPersistentPropertyHasChanged("GroupBy");
                    }
                }
        }
		
		/// <summary>
		/// SortBy1 to SortBy3 are nullable; SortBy3 keeps its null default after
		/// SetStaticDefaultValues.
		/// </summary>
		protected int? _SortBy1 = null;
        public virtual int? SortBy1 {
			get {
				return _SortBy1;
                }
			set {
				if (_SortBy1 != value) {
					_SortBy1 = value;
					NonPersistentPropertyHasChanged("SortBy1");
                    }
                }
        }
		
		protected int? _SortBy2 = null;
        public virtual int? SortBy2 {
			get {
				return _SortBy2;
                }
			set {
				if (_SortBy2 != value) {
					_SortBy2 = value;
					NonPersistentPropertyHasChanged("SortBy2");
                    }
                }
        }
		
		protected int? _SortBy3 = null;
        public virtual int? SortBy3 {
			get {
				return _SortBy3;
                }
			set {
				if (_SortBy3 != value) {
					_SortBy3 = value;
					NonPersistentPropertyHasChanged("SortBy3");
                    }
                }
        }
		
		#region "Custom Columns"
		
		/// <summary>
		/// Plain property with no change notification; its contents are written into the XML with
		/// the other settings.
		/// </summary>
		protected List<int> _ShownSearchCriteria = new List<int>();   
		public List<int> ShownSearchCriteria
		{
			get { return _ShownSearchCriteria; }
			set { _ShownSearchCriteria = value; }
		}
		#endregion

		#region "Custom Report Settings"
        
        /// <summary>
        /// Set without change notification and stored on SavedReportSettings.ShowFullOptions rather
        /// than in the XML.
        /// </summary>
        protected bool _ShowFullOptions = false;

        public bool ShowFullOptions
        {
            get { return _ShowFullOptions; }
            set { _ShowFullOptions = value; }
        }
		#endregion

		#region "FilterBy Methods"
		/// <summary>
		/// Returns a new list of the twelve filter property names each time, so callers may modify
		/// it freely; the names match the properties and the XML element names.
		/// </summary>
		public virtual List<string> GetFilterByOptions()
		{
			return new List<string>() { "FilterByCategoryId",	"FilterByProdId",	"FilterByProductCustom1",	"FilterByProductCustom2",	"FilterByProductCustom3",	"FilterByProductCustom4",	"FilterByProductCustom5",	"FilterByProductCustom6",	"FilterByProductCustom7",	"FilterByProductCustom8",	"FilterByProductCustom9",	"FilterByProductCustom10",	};
		}
		
						
		/// <summary>
		/// No filters are selected by default; a new empty list is returned on each call.
		/// </summary>
		public virtual List<string> GetDefaultFilterByOptions()
		{
			List<string> filterOptions = new List<string>();
			return filterOptions;
		}
		#endregion
		
		#region "Saved Report Methods"
		/// <summary>
		/// Copies this object's state onto an existing settings record. ReportType is fixed to
		/// "PriceList", which UpdateFromSavedReportSettings later requires, and Data holds the XML
		/// of every filter, sort and column setting.
		/// </summary>
		public virtual void UpdateReportSettings(SavedReportSettings s)
		{
			s.Name = this.ReportTitle;
			s.Description = this.ReportDescription;
			s.IsManualDescription = this.IsManualDescription;
			// Stamps the record with the running software version from InFlowConstants, not with a
			// version read from the object.
			s.SoftwareVersion = Renrenex.Rapid.Base.InFlowConstants.SoftwareVersion;
			s.ReportType = "PriceList";
			
            //Properties of the SavedReportSettings itself
            s.IsAutoSave = this.IsAutoSave;
            s.IsLandscape = this.IsLandscape;

            s.ShowFullOptions = this._ShowFullOptions;

			// Serialized last, after all plain properties are copied, so the record carries both
			// the separate fields and the XML snapshot.
			s.Data = this.ToXml();
		}
		
		/// <summary>
		/// Refuses records of any other report type with an OperationException before touching any
		/// field, so a failed load leaves this object unchanged.
		/// </summary>
		public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
		{

			//Report object
			if (s.ReportType != "PriceList")		//checking via the type string instead of GetType() for deserialization purposes
				throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");
			// Metadata is copied first and the XML applied second. The XML also carries
			// ReportTitle, ReportDescription and IsManualDescription, so whatever FromXml does
			// with them happens after the metadata copy.
			UpdateMetadataFromSavedReportSettings(s);
			SavedReportSettingsDeserializer.FromXml(this, s.Data);

		}
		
		/// <summary>
		/// Writes the fields directly, bypassing the setters. No change notifications fire, the
		/// description does not get marked manual, and null names or descriptions are stored as
		/// null rather than coerced to empty.
		/// </summary>
		protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s)
		{
			//Properties in _ReportParam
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
		/// Builds a fresh SavedReportSettings from the factory and fills it from this object;
		/// DataPortal_InsertBody uses it to create the record that gets saved.
		/// </summary>
		public virtual SavedReportSettings GetReportSettings()
		{
			SavedReportSettings s = SavedReportSettings.NewSavedReportSettings();
			UpdateReportSettings(s);
			return s;
		}
		
		/// <summary>
		/// Serializes the settings into a single SavedReportSettings root element in memory and
		/// returns the text. Each element is named after its property, so renaming a string here
		/// changes the stored XML format.
		/// </summary>
		public virtual string ToXml()
		{
			using (MemoryStream stream = new MemoryStream())
			{
				// Encoding.UTF8 writes a byte-order mark at the start of the stream; the
				// StreamReader below uses the same encoding and skips that mark when reading back.
				using (XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8))
				{
					writer.WriteStartDocument();
					writer.WriteStartElement("SavedReportSettings");

					// Writes filters, options, title and description, grouping and sorting, then
					// the eighteen Show column flags, then ShownSearchCriteria. The Enable flags,
					// ShowFullOptions, IsAutoSave and IsLandscape are not included.
					SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCategoryId, "FilterByCategoryId", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProdId, "FilterByProdId", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom1, "FilterByProductCustom1", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom2, "FilterByProductCustom2", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom3, "FilterByProductCustom3", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom4, "FilterByProductCustom4", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom5, "FilterByProductCustom5", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom6, "FilterByProductCustom6", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom7, "FilterByProductCustom7", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom8, "FilterByProductCustom8", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom9, "FilterByProductCustom9", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom10, "FilterByProductCustom10", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.OptionPricingSchemeId, "OptionPricingSchemeId", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.OptionDiscountPercentage, "OptionDiscountPercentage", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportTitle, "ReportTitle", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportDescription, "ReportDescription", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.IsManualDescription, "IsManualDescription", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.GroupBy, "GroupBy", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy1, "SortBy1", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy2, "SortBy2", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy3, "SortBy3", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowItemNameDescription, "ShowItemNameDescription", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCategoryOrder, "ShowCategoryOrder", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowUom, "ShowUom", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom1, "ShowProductCustom1", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom2, "ShowProductCustom2", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom3, "ShowProductCustom3", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom4, "ShowProductCustom4", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom5, "ShowProductCustom5", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom6, "ShowProductCustom6", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom7, "ShowProductCustom7", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom8, "ShowProductCustom8", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom9, "ShowProductCustom9", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom10, "ShowProductCustom10", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFBasePrice, "ShowCuFBasePrice", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFDiscountedPrice, "ShowCuFDiscountedPrice", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHBasePrice, "ShowCuHBasePrice", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHDiscountedPrice, "ShowCuHDiscountedPrice", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHUnitCost, "ShowCuHUnitCost", writer);
					SavedReportSettingsDeserializer.WriteXmlProperty(this.ShownSearchCriteria, "ShownSearchCriteria", writer);

					writer.WriteEndElement();
					writer.WriteEndDocument();
					// The writer buffers output, so without Flush the stream could still be
					// missing the closing tags when it is read back.
					writer.Flush();

					// Rewinds to the start because writing left the position at the end; reading
					// from there would return an empty string.
					stream.Position = 0;
					string xml = null;
					using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))
						xml = sr.ReadToEnd();
					return xml;
                    }
                }
        }
        #endregion

		#region "Constructors/Factories"
		/// <summary>
		/// Subscribes the handler from DoGetPropertyChangedEventHandler to PropertyChanged, doing
		/// nothing when it is null, as it is here unless that method is overridden.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			System.ComponentModel.PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if (handler != null)
		    	this.PropertyChanged += handler;
		}
		/// <summary>
		/// Extension hook: an override can return a handler for PropertyChanged, which is attached
		/// at construction and again after deserialization.
		/// </summary>
		protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		/// <summary>
		/// Deserialization does not run the constructor, so without this call an object created by
		/// the data portal or by Clone would lose its PropertyChanged handler.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
		}

		/// <summary>
		/// Registers no authorization rules; access checks are the Can* methods below.
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}
		
		//For backwards compatibility, keep CanAddObject() and related, instead of switching to Csla.Security.AuthorizationRules methods.
		public virtual bool CanAddObject()
		{
			// All four Can* checks allow the action unconditionally at this level.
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
		/// Protected so instances come from CSLA factories or the data portal. Defaults are set
		/// first, then the handler is attached, then the rules are checked.
		/// </summary>
		protected GenReportPriceListParam()
		//Prevent direct creation
		{

			//Configure Defaults
			SetStaticDefaultValues();
			
			// The handler is attached after the defaults, so the PropertyHasChanged calls made
			// while setting defaults are not seen by it.
			AddPropertyChangedHandler();

			//force rules to run
			ValidationRules.CheckRules();

		}
        #endregion

        #region "Persistence Overrides"
        /// <summary>
        /// CSLA's Clone makes a serialized deep copy, so the clone runs OnDeserialized and receives
        /// its own handler.
        /// </summary>
        public IReportParam CloneReportParam()
        {
            return (IReportParam)base.Clone();
        }

		/// <summary>
		/// Runs the before-save hook on this instance, saves through CSLA, then runs the after-save
		/// hook on the returned object rather than on this one.
		/// </summary>
		public override ReportPriceListParam Save()
		{
            GenDoBeforeSave();
 			try {

				// CSLA returns the saved object, which is not necessarily this instance; callers
				// must keep using the returned value.
				ReportPriceListParam returnB = base.Save();
				returnB.GenDoAfterSave();
				return returnB;
			} catch (Csla.Validation.ValidationException ex) {
				// Attaches this object to the validation exception, then rethrows with throw so
				// the original stack trace is kept.
				ex.Data["BusinessObject"] = this;
				throw;
                }
        }

		/// <summary>
		/// IReportParam entry point; it delegates to the typed Save and returns the saved object
		/// through the interface.
		/// </summary>
		public IReportParam SaveReportParam()
		{
			return this.Save();
		}

		//Hide this method
		internal virtual void GenDoBeforeSave()
		{
			//Update generated properties
			this._LastModUserId = CurrentSession.LoggedInUserId;

			//Invoke custom DoBeforeSave
			this.DoBeforeSave();
		}
		
		/// <summary>
		/// Called on the object that Save returned, after the data portal operation succeeded; it
		/// only forwards to the DoAfterSave hook.
		/// </summary>
		internal virtual void GenDoAfterSave()
		{
			this.DoAfterSave();
		}

		//Empty methods to invoke customized code
		internal virtual void DoBeforeSave() { }

		internal virtual void DoAfterSave() { }

		/// <summary>
		/// Empty hook, not called anywhere in this class.
		/// </summary>
		public virtual void UpdateDataAfterLoading()
		{
        }
        #endregion

        #region "Validation"
		/// <summary>
		/// Copies the broken rules into a new list, so callers can add or remove entries without
		/// affecting the object's rule state.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> br = new List<BrokenRule>();

			//Get the BrokenRulesCollection
			br.AddRange(this.BrokenRulesCollection);

			return br;
		}

		/// <summary>
		/// Registers no business rules at this level, so the CheckRules calls in the constructor
		/// and the DataPortal methods evaluate only rules added by an override.
		/// </summary>
		protected override void AddBusinessRules()
		{
		}

        #endregion
        
        #region "Defaults and Enum Methods"

		/// <summary>
		/// Runs from the constructor and uses the property setters, so each changed value raises
		/// PropertyHasChanged while the object is being built.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
			// The title comes from the display text of the PriceList report entry, not from a
			// literal.
			this._ReportTitle = Renrenex.Rapid.Base.EnumReports.GetEnumDisplay(Renrenex.Rapid.Base.EnumReports.Enum.PriceList);
			
			
			// With these defaults, only ShowItemNameDescription and ShowCuFBasePrice are true, so
			// GetShownColumns on a new object returns [1, 14].
			this.ShowItemNameDescription = true;
			this.ShowCategoryOrder = false;
			this.ShowUom = false;
			this.ShowProductCustom1 = false;
			this.ShowProductCustom2 = false;
			this.ShowProductCustom3 = false;
			this.ShowProductCustom4 = false;
			this.ShowProductCustom5 = false;
			this.ShowProductCustom6 = false;
			this.ShowProductCustom7 = false;
			this.ShowProductCustom8 = false;
			this.ShowProductCustom9 = false;
			this.ShowProductCustom10 = false;
			this.ShowCuFBasePrice = true;
			this.ShowCuFDiscountedPrice = false;
			this.ShowCuHBasePrice = false;
			this.ShowCuHDiscountedPrice = false;
			this.ShowCuHUnitCost = false;
			// These codes are used as given; SortBy3 is not set and stays null.
			this.GroupBy = 2;
			this.SortBy1 = 2;
			this.SortBy2 = 1;
			// IsAutoSave starts true and IsLandscape false; both later travel on
			// SavedReportSettings.
			this.IsAutoSave = true;
			this.IsLandscape = false;

			this.ShowFullOptions = false;
		}

		/// <summary>
		/// CSLA uses this for equality and identity; every unsaved object reports 0 until a save or
		/// fetch supplies the real id.
		/// </summary>
		protected override object GetIdValue()
		{
			return _SavedReportSettingsId;
        }
        #endregion
        
		#region "CheckBoxList Methods"
		
		/// <summary>
		/// The field starts true, but SetStaticDefaultValues sets it again in the constructor, so
		/// that call decides the starting value of each Show flag.
		/// </summary>
		protected bool _ShowItemNameDescription = true;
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
					this.PropertyHasChanged("ShowItemNameDescription");
                }
            }
        }

		/// <summary>
		/// Each Enable flag starts true and nothing in this class changes it. The Enable flags are
		/// not written to XML and not touched by UpdateShownColumns, so they do not survive a save
		/// and reload.
		/// </summary>
		protected bool _EnableShowItemNameDescription = true;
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
					this.PropertyHasChanged("EnableShowItemNameDescription");
                }
            }
        }

		protected bool _ShowCategoryOrder = true;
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
					this.PropertyHasChanged("ShowCategoryOrder");
                }
            }
        }

		protected bool _EnableShowCategoryOrder = true;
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
					this.PropertyHasChanged("EnableShowCategoryOrder");
                }
            }
        }

		protected bool _ShowUom = true;
		public bool ShowUom
		{
			get
			{
				return _ShowUom;
			}
			set
			{
				if (_ShowUom != value)
				{
					_ShowUom = value;
					this.PropertyHasChanged("ShowUom");
                }
            }
        }

		protected bool _EnableShowUom = true;
		public bool EnableShowUom
		{
			get
			{
				return _EnableShowUom;
			}
			set
			{
				if (_EnableShowUom != value)
				{
					_EnableShowUom = value;
					this.PropertyHasChanged("EnableShowUom");
                }
            }
        }

		protected bool _ShowProductCustom1 = true;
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
					this.PropertyHasChanged("ShowProductCustom1");
                }
            }
        }

		protected bool _EnableShowProductCustom1 = true;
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
					this.PropertyHasChanged("EnableShowProductCustom1");
                }
            }
        }

		protected bool _ShowProductCustom2 = true;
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
					this.PropertyHasChanged("ShowProductCustom2");
                }
            }
        }

		protected bool _EnableShowProductCustom2 = true;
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
					this.PropertyHasChanged("EnableShowProductCustom2");
                }
            }
        }

		protected bool _ShowProductCustom3 = true;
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
					this.PropertyHasChanged("ShowProductCustom3");
                }
            }
        }

		protected bool _EnableShowProductCustom3 = true;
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
					this.PropertyHasChanged("EnableShowProductCustom3");
                }
            }
        }

		protected bool _ShowProductCustom4 = true;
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
					this.PropertyHasChanged("ShowProductCustom4");
                }
            }
        }

		protected bool _EnableShowProductCustom4 = true;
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
					this.PropertyHasChanged("EnableShowProductCustom4");
                }
            }
        }

		protected bool _ShowProductCustom5 = true;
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
					this.PropertyHasChanged("ShowProductCustom5");
                }
            }
        }

		protected bool _EnableShowProductCustom5 = true;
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
					this.PropertyHasChanged("EnableShowProductCustom5");
                }
            }
        }

		protected bool _ShowProductCustom6 = true;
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
					this.PropertyHasChanged("ShowProductCustom6");
                }
            }
        }

		protected bool _EnableShowProductCustom6 = true;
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
					this.PropertyHasChanged("EnableShowProductCustom6");
                }
            }
        }

		protected bool _ShowProductCustom7 = true;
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
					this.PropertyHasChanged("ShowProductCustom7");
                }
            }
        }

		protected bool _EnableShowProductCustom7 = true;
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
					this.PropertyHasChanged("EnableShowProductCustom7");
                }
            }
        }

		protected bool _ShowProductCustom8 = true;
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
					this.PropertyHasChanged("ShowProductCustom8");
                }
            }
        }

		protected bool _EnableShowProductCustom8 = true;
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
					this.PropertyHasChanged("EnableShowProductCustom8");
                }
            }
        }

		protected bool _ShowProductCustom9 = true;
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
					this.PropertyHasChanged("ShowProductCustom9");
                }
            }
        }

		protected bool _EnableShowProductCustom9 = true;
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
					this.PropertyHasChanged("EnableShowProductCustom9");
                }
            }
        }

		protected bool _ShowProductCustom10 = true;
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
					this.PropertyHasChanged("ShowProductCustom10");
                }
            }
        }

		protected bool _EnableShowProductCustom10 = true;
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
					this.PropertyHasChanged("EnableShowProductCustom10");
                }
            }
        }

		/// <summary>
		/// The five Show flags for prices and cost map to column codes 14 to 18 in
		/// UpdateShownColumns and GetShownColumns.
		/// </summary>
		protected bool _ShowCuFBasePrice = true;
		public bool ShowCuFBasePrice
		{
			get
			{
				return _ShowCuFBasePrice;
			}
			set
			{
				if (_ShowCuFBasePrice != value)
				{
					_ShowCuFBasePrice = value;
					this.PropertyHasChanged("ShowCuFBasePrice");
                }
            }
        }

		protected bool _EnableShowCuFBasePrice = true;
		public bool EnableShowCuFBasePrice
		{
			get
			{
				return _EnableShowCuFBasePrice;
			}
			set
			{
				if (_EnableShowCuFBasePrice != value)
				{
					_EnableShowCuFBasePrice = value;
					this.PropertyHasChanged("EnableShowCuFBasePrice");
                }
            }
        }

		protected bool _ShowCuFDiscountedPrice = true;
		public bool ShowCuFDiscountedPrice
		{
			get
			{
				return _ShowCuFDiscountedPrice;
			}
			set
			{
				if (_ShowCuFDiscountedPrice != value)
				{
					_ShowCuFDiscountedPrice = value;
					this.PropertyHasChanged("ShowCuFDiscountedPrice");
                }
            }
        }

		protected bool _EnableShowCuFDiscountedPrice = true;
		public bool EnableShowCuFDiscountedPrice
		{
			get
			{
				return _EnableShowCuFDiscountedPrice;
			}
			set
			{
				if (_EnableShowCuFDiscountedPrice != value)
				{
					_EnableShowCuFDiscountedPrice = value;
					this.PropertyHasChanged("EnableShowCuFDiscountedPrice");
                }
            }
        }

		protected bool _ShowCuHBasePrice = true;
		public bool ShowCuHBasePrice
		{
			get
			{
				return _ShowCuHBasePrice;
			}
			set
			{
				if (_ShowCuHBasePrice != value)
				{
					_ShowCuHBasePrice = value;
					this.PropertyHasChanged("ShowCuHBasePrice");
                }
            }
        }

		protected bool _EnableShowCuHBasePrice = true;
		public bool EnableShowCuHBasePrice
		{
			get
			{
				return _EnableShowCuHBasePrice;
			}
			set
			{
				if (_EnableShowCuHBasePrice != value)
				{
					_EnableShowCuHBasePrice = value;
					this.PropertyHasChanged("EnableShowCuHBasePrice");
                }
            }
        }

		protected bool _ShowCuHDiscountedPrice = true;
		public bool ShowCuHDiscountedPrice
		{
			get
			{
				return _ShowCuHDiscountedPrice;
			}
			set
			{
				if (_ShowCuHDiscountedPrice != value)
				{
					_ShowCuHDiscountedPrice = value;
					this.PropertyHasChanged("ShowCuHDiscountedPrice");
                }
            }
        }

		protected bool _EnableShowCuHDiscountedPrice = true;
		public bool EnableShowCuHDiscountedPrice
		{
			get
			{
				return _EnableShowCuHDiscountedPrice;
			}
			set
			{
				if (_EnableShowCuHDiscountedPrice != value)
				{
					_EnableShowCuHDiscountedPrice = value;
					this.PropertyHasChanged("EnableShowCuHDiscountedPrice");
                }
            }
        }

		protected bool _ShowCuHUnitCost = true;
		public bool ShowCuHUnitCost
		{
			get
			{
				return _ShowCuHUnitCost;
			}
			set
			{
				if (_ShowCuHUnitCost != value)
				{
					_ShowCuHUnitCost = value;
					this.PropertyHasChanged("ShowCuHUnitCost");
                }
            }
        }

		protected bool _EnableShowCuHUnitCost = true;
		public bool EnableShowCuHUnitCost
		{
			get
			{
				return _EnableShowCuHUnitCost;
			}
			set
			{
				if (_EnableShowCuHUnitCost != value)
				{
					_EnableShowCuHUnitCost = value;
					this.PropertyHasChanged("EnableShowCuHUnitCost");
                }
            }
        }

		/// <summary>
		/// Sets all eighteen Show flags from the codes 1 to 18: a listed code turns its flag on and
		/// every missing code turns its flag off. Example: [3, 14] leaves only ShowUom and
		/// ShowCuFBasePrice true. An empty list clears every flag, duplicates and unknown codes
		/// have no extra effect, and a null list throws on the first Contains.
		/// </summary>
		public void UpdateShownColumns(List<int> selectedColumns)
		{
			this.ShowItemNameDescription = selectedColumns.Contains(1);
			this.ShowCategoryOrder = selectedColumns.Contains(2);
			this.ShowUom = selectedColumns.Contains(3);
			this.ShowProductCustom1 = selectedColumns.Contains(4);
			this.ShowProductCustom2 = selectedColumns.Contains(5);
			this.ShowProductCustom3 = selectedColumns.Contains(6);
			this.ShowProductCustom4 = selectedColumns.Contains(7);
			this.ShowProductCustom5 = selectedColumns.Contains(8);
			this.ShowProductCustom6 = selectedColumns.Contains(9);
			this.ShowProductCustom7 = selectedColumns.Contains(10);
			this.ShowProductCustom8 = selectedColumns.Contains(11);
			this.ShowProductCustom9 = selectedColumns.Contains(12);
			this.ShowProductCustom10 = selectedColumns.Contains(13);
			this.ShowCuFBasePrice = selectedColumns.Contains(14);
			this.ShowCuFDiscountedPrice = selectedColumns.Contains(15);
			this.ShowCuHBasePrice = selectedColumns.Contains(16);
			this.ShowCuHDiscountedPrice = selectedColumns.Contains(17);
			this.ShowCuHUnitCost = selectedColumns.Contains(18);
            
		}
		
		/// <summary>
		/// Inverse of UpdateShownColumns: it returns the codes of the true flags in ascending
		/// order. Example: after UpdateShownColumns([14, 3, 3]) this returns [3, 14].
		/// </summary>
		public List<int> GetShownColumns()
		{
			List<int> selectedColumns = new List<int>();
			if (this.ShowItemNameDescription) 
				selectedColumns.Add(1);
			if (this.ShowCategoryOrder) 
				selectedColumns.Add(2);
			if (this.ShowUom) 
				selectedColumns.Add(3);
			if (this.ShowProductCustom1) 
				selectedColumns.Add(4);
			if (this.ShowProductCustom2) 
				selectedColumns.Add(5);
			if (this.ShowProductCustom3) 
				selectedColumns.Add(6);
			if (this.ShowProductCustom4) 
				selectedColumns.Add(7);
			if (this.ShowProductCustom5) 
				selectedColumns.Add(8);
			if (this.ShowProductCustom6) 
				selectedColumns.Add(9);
			if (this.ShowProductCustom7) 
				selectedColumns.Add(10);
			if (this.ShowProductCustom8) 
				selectedColumns.Add(11);
			if (this.ShowProductCustom9) 
				selectedColumns.Add(12);
			if (this.ShowProductCustom10) 
				selectedColumns.Add(13);
			if (this.ShowCuFBasePrice) 
				selectedColumns.Add(14);
			if (this.ShowCuFDiscountedPrice) 
				selectedColumns.Add(15);
			if (this.ShowCuHBasePrice) 
				selectedColumns.Add(16);
			if (this.ShowCuHDiscountedPrice) 
				selectedColumns.Add(17);
			if (this.ShowCuHUnitCost) 
				selectedColumns.Add(18);
			return selectedColumns;
        }
        #endregion
            
#region "SqlError Handling"
		
        //SqlError handling is done in the scope of the ConnectionManager and Data Access Layer implementation. These items are kept for compatibility.
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			// Every call returns the same shared parser instance; the DataPortal methods use it to
			// turn SqlException into their own exception type.
			return SqlErrorParser.PublicInstance;
		}
#endregion

		#region "DataPortal Methods"
        /// <summary>
        /// One logger is shared by all instances and named after ReportPriceListParam.
        /// </summary>
        [NonSerialized()]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportPriceListParam));


		//Create
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			// RunLocal keeps creation on the client side. Static defaults are already set by the
			// constructor, so this only runs the DoSetDefaultValues hook and then the rules.
			DoSetDefaultValues();
			//force rules to run
			ValidationRules.CheckRules();

		}
		/// <summary>
		/// Empty hook for extra defaults on create; it runs after SetStaticDefaultValues, so values
		/// set here take precedence.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
		}

		//Fetch
		[Serializable()]
		protected class Criteria : CriteriaBase
		{
			/// <summary>
			/// Carries either an id or an already loaded SavedReportSettings; the id constructor
			/// leaves SavedReport null and the settings constructor leaves Id at 0.
			/// </summary>
			protected int _id;
			
			public int Id {
				get {
					return _id;
                    }
            }
			/// <summary>
			/// Used by fetch-by-id and by DataPortal_DeleteSelf.
			/// </summary>
			public Criteria(int id) : base(typeof(ReportPriceListParam))
			{
				_id = id;
            }
			
			protected SavedReportSettings _savedReport;
			/// <summary>
			/// Lets a caller that already has the settings record load from it without another read
			/// by id.
			/// </summary>
			public Criteria(SavedReportSettings s) : base(typeof(ReportPriceListParam))
			{
				_savedReport = s;
			}
			public SavedReportSettings SavedReport {
				get { return _savedReport; }
			}
			
        }

		/// <summary>
		/// ServerReturnedException passes through untouched, SqlException is converted by the SQL
		/// error parser, and anything else is wrapped in a ServerReturnedException that keeps the
		/// original as its inner exception. Rules are checked only after a fetch succeeds.
		/// </summary>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try {
				DataPortal_FetchBody(criteria);
			} catch (Exception ex) {
				
				//Error Handling
				if (ex is Rapid.Base.ServerReturnedException)
				    throw;
				else if (ex is System.Data.SqlClient.SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
				else
					throw new Rapid.Base.ServerReturnedException(ex.Message, ex);
            }

			//force rules to run
			ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// Prefers the record carried in the criteria and reads by id only when none was given,
		/// then applies it, including the PriceList type check.
		/// </summary>
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			SavedReportSettings s = criteria.SavedReport;
			if (s == null)
			    s = SavedReportSettings.GetSavedReportSettings(criteria.Id);
			UpdateFromSavedReportSettings(s);
        }
        
        //Insert
        [Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
			// Same error mapping as fetch; the Transactional attribute runs the body inside a
			// TransactionScope.
			try {
				DataPortal_InsertBody();
			} catch (Exception ex) {
				
				//Error Handling
				if (ex is Rapid.Base.ServerReturnedException)
				    throw;
				else if (ex is System.Data.SqlClient.SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
				else
					throw new Rapid.Base.ServerReturnedException(ex.Message, ex);
            }
		}
		
		/// <summary>
		/// Inserts a new SavedReportSettings built from this object, then copies its metadata back,
		/// so the new id and modification data become this object's values.
		/// </summary>
		protected virtual void DataPortal_InsertBody()
		{
			SavedReportSettings s = GetReportSettings();
			// Reassigned because Save returns the saved object, which holds the values set during
			// the save.
			s = s.Save();
			UpdateMetadataFromSavedReportSettings(s);
        }
        
        //Update
        [Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			// Besides ServerReturnedException, a DataPortalException also passes through
			// unchanged, such as one raised by the nested SavedReportSettings.Save.
			try {
				DataPortal_UpdateBody();
			} catch (Exception ex) {
				
				//Error Handling
				if (ex is Rapid.Base.ServerReturnedException || ex is DataPortalException)
				    throw;
				else if (ex is System.Data.SqlClient.SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
				else
					throw new Rapid.Base.ServerReturnedException(ex.Message, ex);
            }
		}
		
		/// <summary>
		/// Reads the existing record by this object's id, overwrites it with the current settings
		/// and XML, saves it, and copies the metadata from s back into this object.
		/// </summary>
		protected virtual void DataPortal_UpdateBody()
		{
			// The ConnectionManager from GetManager stays open around the read and the save and is
			// disposed when the block ends.
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				//Save
				SavedReportSettings s = SavedReportSettings.GetSavedReportSettings(this._SavedReportSettingsId);
				UpdateReportSettings(s);
				s.Save();
				UpdateMetadataFromSavedReportSettings(s);
			}
        }
        
        //Delete
        [Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// Builds criteria from the current id and sends it through DataPortal_Delete, so
			// delete-self and delete-by-id share the same error mapping.
			DataPortal_Delete(new Criteria(this._SavedReportSettingsId));
		}

		/// <summary>
		/// Same error mapping as the other DataPortal methods, also run inside a TransactionScope.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria)
		{
			try {
				DataPortal_DeleteBody(criteria);
			} catch (Exception ex) {
				
				//Error Handling
				if (ex is Rapid.Base.ServerReturnedException)
				    throw;
				else if (ex is System.Data.SqlClient.SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
				else
					throw new Rapid.Base.ServerReturnedException(ex.Message, ex);
            }
		}
		
		/// <summary>
		/// Deletes the SavedReportSettings row with the id from the criteria; nothing in this
		/// object is reset afterwards.
		/// </summary>
		protected virtual void DataPortal_DeleteBody(Criteria criteria)
		{
			
			//This calls the GenSavedReportSettings version, which doesn't look for a SavedReportSettings's existing dependent objects
			GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
			
        }
        #endregion	
    }
}
