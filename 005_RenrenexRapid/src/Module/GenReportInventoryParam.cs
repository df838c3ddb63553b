using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Transactions;
using System.Xml;

using Renrenex.Rapid.Base;
using Csla;
using Csla.Core;
using Csla.Data;
using Csla.Security;
using Csla.Validation;
using log4net;

namespace Renrenex.Rapid.Module {
    [Serializable]
	public class GenReportInventoryParam : RenrenexBusinessBase<ReportInventoryParam>, IRenrenexBusinessBase, IReportParam {

		#region Local Fields

		protected int _SavedReportSettingsId;
		protected byte[] _Timestamp = new byte[8];
		protected int _LastModUserId;
		protected SmartDate _LastModDttm;

		protected bool _IsAutoSave;
		protected bool _IsLandscape;
		/// <summary>This is stored on _Data</summary>
		protected Int32? _FilterByCategoryId;
		/// <summary>This is stored on _Data</summary>
		protected List<Int32> _FilterByProdId = new List<Int32>();
		/// <summary>This is stored on _Data</summary>
		protected String _FilterByProductCustom1 = string.Empty;
		/// <summary>This is stored on _Data</summary>
		protected String _FilterByProductCustom2 = string.Empty;
		/// <summary>This is stored on _Data</summary>
		protected String _FilterByProductCustom3 = string.Empty;
		/// <summary>This is stored on _Data</summary>
		protected String _FilterByProductCustom4 = string.Empty;
		/// <summary>This is stored on _Data</summary>
		protected String _FilterByProductCustom5 = string.Empty;
		/// <summary>This is stored on _Data</summary>
		protected String _FilterByProductCustom6 = string.Empty;
		/// <summary>This is stored on _Data</summary>
		protected String _FilterByProductCustom7 = string.Empty;
		/// <summary>This is stored on _Data</summary>
		protected String _FilterByProductCustom8 = string.Empty;
		/// <summary>This is stored on _Data</summary>
		protected String _FilterByProductCustom9 = string.Empty;
		/// <summary>This is stored on _Data</summary>
		protected String _FilterByProductCustom10 = string.Empty;
		/// <summary>This is stored on _Data</summary>
		protected Int32? _FilterByInvLocationId;
		/// <summary>This is stored on _Data</summary>
		protected String _FilterByInvSublocation = string.Empty;
		protected Int32? _OptionPricingSchemeId = null;
		protected String _ReportDescription = string.Empty;
		protected Boolean _IsManualDescription = false;
		protected String _ReportTitle = string.Empty;
		protected Int32 _GroupBy;
		protected Int32? _SortBy1;
		protected Int32? _SortBy2;
		protected Int32? _SortBy3;
		/// <summary>This structure is for use with the list of search criteria chosen in search</summary>
		protected List<int> _ShownSearchCriteria = new List<int>();

		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowItemNameDescription = true;
        /// <summary>This structure is for enabling/disabling the Show ShowItemNameDescription option in the criteria window</summary>
		protected Boolean _EnableShowItemNameDescription = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowCategoryOrder = true;
        /// <summary>This structure is for enabling/disabling the Show ShowCategoryOrder option in the criteria window</summary>
		protected Boolean _EnableShowCategoryOrder = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowLocation = true;
        /// <summary>This structure is for enabling/disabling the Show ShowLocation option in the criteria window</summary>
		protected Boolean _EnableShowLocation = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowSublocation = true;
        /// <summary>This structure is for enabling/disabling the Show ShowSublocation option in the criteria window</summary>
		protected Boolean _EnableShowSublocation = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowProductCustom1 = true;
        /// <summary>This structure is for enabling/disabling the Show ShowProductCustom1 option in the criteria window</summary>
		protected Boolean _EnableShowProductCustom1 = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowProductCustom2 = true;
        /// <summary>This structure is for enabling/disabling the Show ShowProductCustom2 option in the criteria window</summary>
		protected Boolean _EnableShowProductCustom2 = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowProductCustom3 = true;
        /// <summary>This structure is for enabling/disabling the Show ShowProductCustom3 option in the criteria window</summary>
		protected Boolean _EnableShowProductCustom3 = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowProductCustom4 = true;
        /// <summary>This structure is for enabling/disabling the Show ShowProductCustom4 option in the criteria window</summary>
		protected Boolean _EnableShowProductCustom4 = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowProductCustom5 = true;
        /// <summary>This structure is for enabling/disabling the Show ShowProductCustom5 option in the criteria window</summary>
		protected Boolean _EnableShowProductCustom5 = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowProductCustom6 = true;
        /// <summary>This structure is for enabling/disabling the Show ShowProductCustom6 option in the criteria window</summary>
		protected Boolean _EnableShowProductCustom6 = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowProductCustom7 = true;
        /// <summary>This structure is for enabling/disabling the Show ShowProductCustom7 option in the criteria window</summary>
		protected Boolean _EnableShowProductCustom7 = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowProductCustom8 = true;
        /// <summary>This structure is for enabling/disabling the Show ShowProductCustom8 option in the criteria window</summary>
		protected Boolean _EnableShowProductCustom8 = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowProductCustom9 = true;
        /// <summary>This structure is for enabling/disabling the Show ShowProductCustom9 option in the criteria window</summary>
		protected Boolean _EnableShowProductCustom9 = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowProductCustom10 = true;
        /// <summary>This structure is for enabling/disabling the Show ShowProductCustom10 option in the criteria window</summary>
		protected Boolean _EnableShowProductCustom10 = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowQuantity = true;
        /// <summary>This structure is for enabling/disabling the Show ShowQuantity option in the criteria window</summary>
		protected Boolean _EnableShowQuantity = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowCuHUnitCost = true;
        /// <summary>This structure is for enabling/disabling the Show ShowCuHUnitCost option in the criteria window</summary>
		protected Boolean _EnableShowCuHUnitCost = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowCuHTotalCostValue = true;
        /// <summary>This structure is for enabling/disabling the Show ShowCuHTotalCostValue option in the criteria window</summary>
		protected Boolean _EnableShowCuHTotalCostValue = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowCuHUnitPrice = true;
        /// <summary>This structure is for enabling/disabling the Show ShowCuHUnitPrice option in the criteria window</summary>
		protected Boolean _EnableShowCuHUnitPrice = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowCuHTotalSalesValue = true;
        /// <summary>This structure is for enabling/disabling the Show ShowCuHTotalSalesValue option in the criteria window</summary>
		protected Boolean _EnableShowCuHTotalSalesValue = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowCuFUnitPrice = true;
        /// <summary>This structure is for enabling/disabling the Show ShowCuFUnitPrice option in the criteria window</summary>
		protected Boolean _EnableShowCuFUnitPrice = true;
		/// <summary>This structure is for showing/hiding columns in the inventory report</summary>
        protected Boolean _ShowCuFTotalSalesValue = true;
        /// <summary>This structure is for enabling/disabling the Show ShowCuFTotalSalesValue option in the criteria window</summary>
		protected Boolean _EnableShowCuFTotalSalesValue = true;

		/// <summary>This structure is for showing/hiding any extended options in the criteria window</summary>
		protected Boolean _ShowFullOptions = false;

		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportInventoryParam));

		#endregion
        
		#region Constructor
		
		/// <summary>
		/// Defaults are set first, then the handler attached, then rules checked, so setting
		/// defaults raises no events to a subclass handler and the rules see the final defaults.
		/// </summary>
		protected GenReportInventoryParam() { 
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
		    ValidationRules.CheckRules();
		}
		
		#endregion

		#region Properties

		[DataObjectField(true, true)]
		public virtual int SavedReportSettingsId {
			get { return _SavedReportSettingsId; }
		}

		public virtual byte[] Timestamp {
			get { return _Timestamp; }
		}

		public virtual int LastModUserId { 
			get { return _LastModUserId; }
			set 
			{ 
				if (_LastModUserId != value) { 
					_LastModUserId = value; 
					PropertyHasChanged("LastModUserId");
				} 
			} 
		}

		public virtual SmartDate LastModDttm { 
			get { return _LastModDttm; }
			set 
			{ 
				if (_LastModDttm != value) { 
					_LastModDttm = value; 
					PropertyHasChanged("LastModDttm");
				} 
			} 
		}

		public virtual bool IsAutoSave { 
			get { return _IsAutoSave; }
			set 
			{ 
				if (_IsAutoSave != value) { 
					_IsAutoSave = value; 
					PropertyHasChanged("IsAutoSave");
				} 
			} 
		}

		public virtual bool IsLandscape { 
			get { return _IsLandscape; }
			set 
			{ 
				if (_IsLandscape != value) { 
					_IsLandscape = value; 
					PropertyHasChanged("IsLandscape");
				} 
			} 
		}

		/// <summary>
		/// Setting the description marks it as manually entered.
		/// </summary>
		public virtual String ReportDescription { 
			get { return _ReportDescription; }
			set 
			{ 
				// Null is stored as an empty string, so readers never see null and null versus
				// empty counts as no change.
				if (value == null) value = string.Empty;
				if (_ReportDescription != value) { 
					_ReportDescription = value; 
					// Any change through this setter, including one made by code, is treated as a
					// manual edit; use SetAutoDescription for generated text.
					_IsManualDescription = true;
					PropertyHasChanged("ReportDescription");
				} 
			} 
		}

		/// <summary>
		/// Sets the description without marking it as manually entered.
		/// </summary>
		protected virtual void SetAutoDescription(string newDescription) {
			// The setter marks the description as manual, so the flag has to be cleared
			// afterwards; reversing the two lines would leave it true.
			ReportDescription = newDescription;
			IsManualDescription = false;
		}

		public virtual Int32? FilterByCategoryId { 
			get { return _FilterByCategoryId; }
			set 
			{ 
				if (_FilterByCategoryId != value) { 
					_FilterByCategoryId = value; 
					// The filter, title, grouping and sort values report changes with
					// NonPersistentPropertyHasChanged rather than PropertyHasChanged, since they
					// persist only through the XML in Data.
					NonPersistentPropertyHasChanged("FilterByCategoryId");
				} 
			} 
		}

		public virtual List<Int32> FilterByProdId { 
			get { return _FilterByProdId; }
			set 
			{ 
				// This compares references, so changing the contents of the same list raises no
				// change notification.
				if (_FilterByProdId != value) { 
					_FilterByProdId = value; 
					NonPersistentPropertyHasChanged("FilterByProdId");
				} 
			} 
		}

		public virtual String FilterByProductCustom1 { 
			get { return _FilterByProductCustom1; }
			set 
			{ 
				// Null becomes an empty string here and in the other string filters, so ToXml
				// always writes a string value.
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom1 != value) { 
					_FilterByProductCustom1 = value; 
					NonPersistentPropertyHasChanged("FilterByProductCustom1");
				} 
			} 
		}

		public virtual String FilterByProductCustom2 { 
			get { return _FilterByProductCustom2; }
			set 
			{ 
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom2 != value) { 
					_FilterByProductCustom2 = value; 
					NonPersistentPropertyHasChanged("FilterByProductCustom2");
				} 
			} 
		}

		public virtual String FilterByProductCustom3 { 
			get { return _FilterByProductCustom3; }
			set 
			{ 
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom3 != value) { 
					_FilterByProductCustom3 = value; 
					NonPersistentPropertyHasChanged("FilterByProductCustom3");
				} 
			} 
		}

		public virtual String FilterByProductCustom4 { 
			get { return _FilterByProductCustom4; }
			set 
			{ 
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom4 != value) { 
					_FilterByProductCustom4 = value; 
					NonPersistentPropertyHasChanged("FilterByProductCustom4");
				} 
			} 
		}

		public virtual String FilterByProductCustom5 { 
			get { return _FilterByProductCustom5; }
			set 
			{ 
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom5 != value) { 
					_FilterByProductCustom5 = value; 
					NonPersistentPropertyHasChanged("FilterByProductCustom5");
				} 
			} 
		}

		public virtual String FilterByProductCustom6 { 
			get { return _FilterByProductCustom6; }
			set 
			{ 
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom6 != value) { 
					_FilterByProductCustom6 = value; 
					NonPersistentPropertyHasChanged("FilterByProductCustom6");
				} 
			} 
		}

		public virtual String FilterByProductCustom7 { 
			get { return _FilterByProductCustom7; }
			set 
			{ 
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom7 != value) { 
					_FilterByProductCustom7 = value; 
					NonPersistentPropertyHasChanged("FilterByProductCustom7");
				} 
			} 
		}

		public virtual String FilterByProductCustom8 { 
			get { return _FilterByProductCustom8; }
			set 
			{ 
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom8 != value) { 
					_FilterByProductCustom8 = value; 
					NonPersistentPropertyHasChanged("FilterByProductCustom8");
				} 
			} 
		}

		public virtual String FilterByProductCustom9 { 
			get { return _FilterByProductCustom9; }
			set 
			{ 
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom9 != value) { 
					_FilterByProductCustom9 = value; 
					NonPersistentPropertyHasChanged("FilterByProductCustom9");
				} 
			} 
		}

		public virtual String FilterByProductCustom10 { 
			get { return _FilterByProductCustom10; }
			set 
			{ 
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom10 != value) { 
					_FilterByProductCustom10 = value; 
					NonPersistentPropertyHasChanged("FilterByProductCustom10");
				} 
			} 
		}

		public virtual Int32? FilterByInvLocationId { 
			get { return _FilterByInvLocationId; }
			set 
			{ 
				if (_FilterByInvLocationId != value) { 
					_FilterByInvLocationId = value; 
					NonPersistentPropertyHasChanged("FilterByInvLocationId");
				} 
			} 
		}

		public virtual String FilterByInvSublocation { 
			get { return _FilterByInvSublocation; }
			set 
			{ 
				if (value == null) value = string.Empty;
				if (_FilterByInvSublocation != value) { 
					_FilterByInvSublocation = value; 
					NonPersistentPropertyHasChanged("FilterByInvSublocation");
				} 
			} 
		}

		public virtual Int32? OptionPricingSchemeId { 
			get { return _OptionPricingSchemeId; }
			set 
			{ 
				if (_OptionPricingSchemeId != value) { 
					_OptionPricingSchemeId = value; 
					NonPersistentPropertyHasChanged("OptionPricingSchemeId");
				} 
			} 
		}

		public virtual String ReportTitle { 
			get { return _ReportTitle; }
			set 
			{ 
				if (value == null) value = string.Empty;
				if (_ReportTitle != value) { 
					_ReportTitle = value; 
					NonPersistentPropertyHasChanged("ReportTitle");
				} 
			} 
		}

		public virtual Boolean IsManualDescription { 
			get { return _IsManualDescription; }
			set 
			{ 
				if (_IsManualDescription != value) { 
					_IsManualDescription = value; 
					NonPersistentPropertyHasChanged("IsManualDescription");
				} 
			} 
		}

		public virtual Int32 GroupBy { 
			get { return _GroupBy; }
			set 
			{ 
				if (_GroupBy != value) { 
					_GroupBy = value; 
					NonPersistentPropertyHasChanged("GroupBy");
				} 
			} 
		}

		public virtual Int32? SortBy1 { 
			get { return _SortBy1; }
			set 
			{ 
				if (_SortBy1 != value) { 
					_SortBy1 = value; 
					NonPersistentPropertyHasChanged("SortBy1");
				} 
			} 
		}

		public virtual Int32? SortBy2 { 
			get { return _SortBy2; }
			set 
			{ 
				if (_SortBy2 != value) { 
					_SortBy2 = value; 
					NonPersistentPropertyHasChanged("SortBy2");
				} 
			} 
		}

		public virtual Int32? SortBy3 { 
			get { return _SortBy3; }
			set 
			{ 
				if (_SortBy3 != value) { 
					_SortBy3 = value; 
					NonPersistentPropertyHasChanged("SortBy3");
				} 
			} 
		}

		/// <summary>
		/// Plain auto-style property: setting it does not mark the object changed, yet it is
		/// written to the XML.
		/// </summary>
		public List<int> ShownSearchCriteria {
			get { return _ShownSearchCriteria; }
			set { _ShownSearchCriteria = value; }
		}

		/// <summary>
		/// Setting this does not mark the object changed; it is saved as a column of the settings
		/// record, not in the XML.
		/// </summary>
		public Boolean ShowFullOptions {
			get { return _ShowFullOptions; }
			set { _ShowFullOptions = value; }
		}

		#endregion

		#region Report Settings

		/// <summary>
		/// Names of the properties that can be used as filters.
		/// </summary>
		public virtual List<string> GetFilterByOptions() {
			return new List<string>() {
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
				"FilterByInvLocationId",
				"FilterByInvSublocation"
			};
		}

		/// <summary>
		/// Names of the filters shown by default.
		/// </summary>
		public virtual List<string> GetDefaultFilterByOptions() {
			List<string> defaults = new List<string>();
			return defaults;
		}

		/// <summary>
		/// Copies this object's values onto the given saved report settings.
		/// </summary>
		public virtual void UpdateReportSettings(SavedReportSettings s) {
			s.Name = ReportTitle;
			s.Description = ReportDescription;
			s.IsManualDescription = IsManualDescription;
			s.SoftwareVersion = InFlowConstants.SoftwareVersion;
			s.ReportType = "InventoryReport";
			s.IsAutoSave = IsAutoSave;
			s.IsLandscape = IsLandscape;
			s.ShowFullOptions = ShowFullOptions;
			s.Data = ToXml();
		}

		/// <summary>
		/// Loads this object's values from the given saved report settings.
		/// </summary>
		public virtual void UpdateFromSavedReportSettings(SavedReportSettings s) {
			// Settings saved by another report type have a different XML shape, so they are
			// refused instead of being read into the wrong properties.
			if (s.ReportType != "InventoryReport")
				throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");

			// Metadata is read from the record's columns before the XML is applied, so any
			// matching value in the XML (such as ReportTitle or ReportDescription) ends up
			// winning.
			UpdateMetadataFromSavedReportSettings(s);
			SavedReportSettingsDeserializer.FromXml(this, s.Data);
		}

		protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s) {
			// Backing fields are set directly so the ReportDescription setter does not force
			// IsManualDescription to true and no change notification fires while loading.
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

		public virtual SavedReportSettings GetReportSettings() {
			SavedReportSettings settings = SavedReportSettings.NewSavedReportSettings();
			UpdateReportSettings(settings);
			return settings;
		}

		/// <summary>
		/// Serializes the report options to the xml stored in the saved report settings.
		/// </summary>
		public virtual string ToXml() {
			// The XML is built in memory and read back as a string so it can be stored in the
			// record's Data field.
			using (MemoryStream stream = new MemoryStream()) {
				// UTF-8 matches the reader below; if these two encodings differed, non-ASCII
				// titles or filter text would be read back wrong.
				XmlTextWriter writer = new XmlTextWriter(stream, Encoding.UTF8);
				writer.WriteStartDocument();
				writer.WriteStartElement("SavedReportSettings");
				// Nullable and value types are boxed so the object overload is used; a null
				// nullable becomes a null object.
				SavedReportSettingsDeserializer.WriteXmlProperty((object)FilterByCategoryId, "FilterByCategoryId", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProdId, "FilterByProdId", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom1, "FilterByProductCustom1", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom2, "FilterByProductCustom2", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom3, "FilterByProductCustom3", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom4, "FilterByProductCustom4", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom5, "FilterByProductCustom5", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom6, "FilterByProductCustom6", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom7, "FilterByProductCustom7", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom8, "FilterByProductCustom8", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom9, "FilterByProductCustom9", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom10, "FilterByProductCustom10", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)FilterByInvLocationId, "FilterByInvLocationId", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByInvSublocation, "FilterByInvSublocation", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)OptionPricingSchemeId, "OptionPricingSchemeId", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ReportTitle, "ReportTitle", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(ReportDescription, "ReportDescription", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)IsManualDescription, "IsManualDescription", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)GroupBy, "GroupBy", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)SortBy1, "SortBy1", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)SortBy2, "SortBy2", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)SortBy3, "SortBy3", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowItemNameDescription, "ShowItemNameDescription", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowCategoryOrder, "ShowCategoryOrder", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowLocation, "ShowLocation", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowSublocation, "ShowSublocation", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowProductCustom1, "ShowProductCustom1", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowProductCustom2, "ShowProductCustom2", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowProductCustom3, "ShowProductCustom3", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowProductCustom4, "ShowProductCustom4", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowProductCustom5, "ShowProductCustom5", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowProductCustom6, "ShowProductCustom6", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowProductCustom7, "ShowProductCustom7", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowProductCustom8, "ShowProductCustom8", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowProductCustom9, "ShowProductCustom9", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowProductCustom10, "ShowProductCustom10", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowQuantity, "ShowQuantity", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowCuHUnitCost, "ShowCuHUnitCost", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowCuHTotalCostValue, "ShowCuHTotalCostValue", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowCuHUnitPrice, "ShowCuHUnitPrice", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowCuHTotalSalesValue, "ShowCuHTotalSalesValue", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowCuFUnitPrice, "ShowCuFUnitPrice", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty((object)ShowCuFTotalSalesValue, "ShowCuFTotalSalesValue", writer);
				// Element names must match the property names, because
				// SavedReportSettingsDeserializer.FromXml loads by these names; renaming either
				// side breaks loading of stored settings.
				SavedReportSettingsDeserializer.WriteXmlProperty(ShownSearchCriteria, "ShownSearchCriteria", writer);
				writer.WriteEndElement();
				writer.WriteEndDocument();
				// Flush before rewinding, otherwise buffered output may not have reached the
				// stream and the string would be cut short.
				writer.Flush();

				// The writer leaves the stream at its end; without resetting the position
				// ReadToEnd would return an empty string.
				stream.Position = 0;
				string xml;
				// Disposing the reader also disposes the stream; that is harmless here because the
				// outer using block does not touch it again.
				using (StreamReader reader = new StreamReader(stream, Encoding.UTF8)) {
					xml = reader.ReadToEnd();
				}
				return xml;
			}
		}

		#endregion

		#region Property Changed Handler

		protected virtual void AddPropertyChangedHandler() {
			PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			// A null handler means no subscription; subclasses opt in by overriding
			// DoGetPropertyChangedEventHandler.
			if (handler != null) PropertyChanged += handler;
		}

		/// <summary>
		/// Override to supply a handler attached to PropertyChanged.
		/// </summary>
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler() {
			return null;
		}

		/// <summary>
		/// Event subscriptions are lost in serialization, so the handler is attached again after
		/// the object crosses the data portal.
		/// </summary>
		protected override void OnDeserialized(StreamingContext context) {
			AddPropertyChangedHandler();
		}

		#endregion

		#region Authorization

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

        #region Business Methods

		#region IReportParam Members

		public IReportParam CloneReportParam() {
			return (IReportParam) base.Clone();
		}
		
		/// <summary>
		/// Saves the object
		/// </summary>
		public override ReportInventoryParam Save() {
			// The last-modified user is stamped before the save so it goes with the data sent
			// through the portal.
			GenDoBeforeSave();
			try {
				// base.Save returns a new instance, so the after-save hook runs on that returned
				// object, not on this one.
				ReportInventoryParam save = base.Save();
				save.GenDoAfterSave();
				return save;
			} catch (Csla.Validation.ValidationException ex) {
				// The failing object is attached to the exception so callers can show its broken
				// rules; throw keeps the original stack trace.
				ex.Data["BusinessObject"] = this;
				throw;
			}
		}

		/// <summary>
		/// Saves the object
		/// </summary>
		public IReportParam SaveReportParam() {
			// This path skips GenDoBeforeSave and GenDoAfterSave, so LastModUserId is not stamped
			// and the hooks do not run.
			return base.Save();
		}

		#endregion

		internal virtual void GenDoBeforeSave() {
			// The backing field is set directly, so no change notification is raised.
			_LastModUserId = CurrentSession.LoggedInUserId;
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave() {
			DoAfterSave();
		}

		internal virtual void DoBeforeSave() { }
		internal virtual void DoAfterSave() { }

        /// <summary>
        /// Additional code that must be run after loading.
        /// </summary>
        public virtual void UpdateDataAfterLoading() {
        }

        /// <summary>
        /// Get full list of broken rules AND any exceptions into one list.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules() {
            List<BrokenRule> rules = new List<BrokenRule>();
            rules.AddRange(BrokenRulesCollection);
            return rules;
        }

		/// <summary>
		/// Add business rules to the ValidationRules
		/// </summary>
		protected override void AddBusinessRules() {
		}

        /// <summary>
        /// Set Default values.  This method can be changed by the client.
        /// </summary>
		protected virtual void SetStaticDefaultValues() {
			// The title is assigned to the field, bypassing the setter, since this runs during
			// construction.
			_ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.InventoryReport);
			// These go through the setters, so on a new object they raise PropertyHasChanged
			// before any handler is attached.
			ShowItemNameDescription = true;
			ShowCategoryOrder = true;
			ShowLocation = true;
			ShowSublocation = true;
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
			ShowQuantity = true;
			ShowCuHUnitCost = true;
			ShowCuHTotalCostValue = true;
			ShowCuHUnitPrice = false;
			ShowCuHTotalSalesValue = false;
			ShowCuFUnitPrice = false;
			ShowCuFTotalSalesValue = false;
			// GroupBy 1 and SortBy1 1 are the starting grouping and sort codes; SortBy2 and
			// SortBy3 stay null.
			GroupBy = 1;
			SortBy1 = 1;
			IsAutoSave = true;
			IsLandscape = false;
			ShowFullOptions = false;
		}
		#endregion

        #region RenrenexBusinessBase Overrides

        /// <summary>
        /// Retrieve robj's Id value
        /// </summary>
        /// <returns>robj's Id value as object</returns>
        protected override object GetIdValue() {
            return _SavedReportSettingsId;
        }

        #endregion		

		#region IReportParam Implementations

		public Boolean ShowItemNameDescription { 
			get { return _ShowItemNameDescription; }
			set 
			{ 
				if (_ShowItemNameDescription != value) { 
					_ShowItemNameDescription = value; 
					PropertyHasChanged("ShowItemNameDescription");
				} 
			} 
		}
		
		public Boolean EnableShowItemNameDescription { 
			get { return _EnableShowItemNameDescription; }
			set 
			{ 
				if (_EnableShowItemNameDescription != value) { 
					_EnableShowItemNameDescription = value; 
					PropertyHasChanged("EnableShowItemNameDescription");
				} 
			} 
		}
		
		public Boolean ShowCategoryOrder { 
			get { return _ShowCategoryOrder; }
			set 
			{ 
				if (_ShowCategoryOrder != value) { 
					_ShowCategoryOrder = value; 
					PropertyHasChanged("ShowCategoryOrder");
				} 
			} 
		}
		
		public Boolean EnableShowCategoryOrder { 
			get { return _EnableShowCategoryOrder; }
			set 
			{ 
				if (_EnableShowCategoryOrder != value) { 
					_EnableShowCategoryOrder = value; 
					PropertyHasChanged("EnableShowCategoryOrder");
				} 
			} 
		}
		
		public Boolean ShowLocation { 
			get { return _ShowLocation; }
			set 
			{ 
				if (_ShowLocation != value) { 
					_ShowLocation = value; 
					PropertyHasChanged("ShowLocation");
				} 
			} 
		}
		
		public Boolean EnableShowLocation { 
			get { return _EnableShowLocation; }
			set 
			{ 
				if (_EnableShowLocation != value) { 
					_EnableShowLocation = value; 
					PropertyHasChanged("EnableShowLocation");
				} 
			} 
		}
		
		public Boolean ShowSublocation { 
			get { return _ShowSublocation; }
			set 
			{ 
				if (_ShowSublocation != value) { 
					_ShowSublocation = value; 
					PropertyHasChanged("ShowSublocation");
				} 
			} 
		}
		
		public Boolean EnableShowSublocation { 
			get { return _EnableShowSublocation; }
			set 
			{ 
				if (_EnableShowSublocation != value) { 
					_EnableShowSublocation = value; 
					PropertyHasChanged("EnableShowSublocation");
				} 
			} 
		}
		
		public Boolean ShowProductCustom1 { 
			get { return _ShowProductCustom1; }
			set 
			{ 
				if (_ShowProductCustom1 != value) { 
					_ShowProductCustom1 = value; 
					PropertyHasChanged("ShowProductCustom1");
				} 
			} 
		}
		
		public Boolean EnableShowProductCustom1 { 
			get { return _EnableShowProductCustom1; }
			set 
			{ 
				if (_EnableShowProductCustom1 != value) { 
					_EnableShowProductCustom1 = value; 
					PropertyHasChanged("EnableShowProductCustom1");
				} 
			} 
		}
		
		public Boolean ShowProductCustom2 { 
			get { return _ShowProductCustom2; }
			set 
			{ 
				if (_ShowProductCustom2 != value) { 
					_ShowProductCustom2 = value; 
					PropertyHasChanged("ShowProductCustom2");
				} 
			} 
		}
		
		public Boolean EnableShowProductCustom2 { 
			get { return _EnableShowProductCustom2; }
			set 
			{ 
				if (_EnableShowProductCustom2 != value) { 
					_EnableShowProductCustom2 = value; 
					PropertyHasChanged("EnableShowProductCustom2");
				} 
			} 
		}
		
		public Boolean ShowProductCustom3 { 
			get { return _ShowProductCustom3; }
			set 
			{ 
				if (_ShowProductCustom3 != value) { 
					_ShowProductCustom3 = value; 
					PropertyHasChanged("ShowProductCustom3");
				} 
			} 
		}
		
		public Boolean EnableShowProductCustom3 { 
			get { return _EnableShowProductCustom3; }
			set 
			{ 
				if (_EnableShowProductCustom3 != value) { 
					_EnableShowProductCustom3 = value; 
					PropertyHasChanged("EnableShowProductCustom3");
				} 
			} 
		}
		
		public Boolean ShowProductCustom4 { 
			get { return _ShowProductCustom4; }
			set 
			{ 
				if (_ShowProductCustom4 != value) { 
					_ShowProductCustom4 = value; 
					PropertyHasChanged("ShowProductCustom4");
				} 
			} 
		}
		
		public Boolean EnableShowProductCustom4 { 
			get { return _EnableShowProductCustom4; }
			set 
			{ 
				if (_EnableShowProductCustom4 != value) { 
					_EnableShowProductCustom4 = value; 
					PropertyHasChanged("EnableShowProductCustom4");
				} 
			} 
		}
		
		public Boolean ShowProductCustom5 { 
			get { return _ShowProductCustom5; }
			set 
			{ 
				if (_ShowProductCustom5 != value) { 
					_ShowProductCustom5 = value; 
					PropertyHasChanged("ShowProductCustom5");
				} 
			} 
		}
		
		public Boolean EnableShowProductCustom5 { 
			get { return _EnableShowProductCustom5; }
			set 
			{ 
				if (_EnableShowProductCustom5 != value) { 
					_EnableShowProductCustom5 = value; 
					PropertyHasChanged("EnableShowProductCustom5");
				} 
			} 
		}
		
		public Boolean ShowProductCustom6 { 
			get { return _ShowProductCustom6; }
			set 
			{ 
				if (_ShowProductCustom6 != value) { 
					_ShowProductCustom6 = value; 
					PropertyHasChanged("ShowProductCustom6");
				} 
			} 
		}
		
		public Boolean EnableShowProductCustom6 { 
			get { return _EnableShowProductCustom6; }
			set 
			{ 
				if (_EnableShowProductCustom6 != value) { 
					_EnableShowProductCustom6 = value; 
					PropertyHasChanged("EnableShowProductCustom6");
				} 
			} 
		}
		
		public Boolean ShowProductCustom7 { 
			get { return _ShowProductCustom7; }
			set 
			{ 
				if (_ShowProductCustom7 != value) { 
					_ShowProductCustom7 = value; 
					PropertyHasChanged("ShowProductCustom7");
				} 
			} 
		}
		
		public Boolean EnableShowProductCustom7 { 
			get { return _EnableShowProductCustom7; }
			set 
			{ 
				if (_EnableShowProductCustom7 != value) { 
					_EnableShowProductCustom7 = value; 
					PropertyHasChanged("EnableShowProductCustom7");
				} 
			} 
		}
		
		public Boolean ShowProductCustom8 { 
			get { return _ShowProductCustom8; }
			set 
			{ 
				if (_ShowProductCustom8 != value) { 
					_ShowProductCustom8 = value; 
					PropertyHasChanged("ShowProductCustom8");
				} 
			} 
		}
		
		public Boolean EnableShowProductCustom8 { 
			get { return _EnableShowProductCustom8; }
			set 
			{ 
				if (_EnableShowProductCustom8 != value) { 
					_EnableShowProductCustom8 = value; 
					PropertyHasChanged("EnableShowProductCustom8");
				} 
			} 
		}
		
		public Boolean ShowProductCustom9 { 
			get { return _ShowProductCustom9; }
			set 
			{ 
				if (_ShowProductCustom9 != value) { 
					_ShowProductCustom9 = value; 
					PropertyHasChanged("ShowProductCustom9");
				} 
			} 
		}
		
		public Boolean EnableShowProductCustom9 { 
			get { return _EnableShowProductCustom9; }
			set 
			{ 
				if (_EnableShowProductCustom9 != value) { 
					_EnableShowProductCustom9 = value; 
					PropertyHasChanged("EnableShowProductCustom9");
				} 
			} 
		}
		
		public Boolean ShowProductCustom10 { 
			get { return _ShowProductCustom10; }
			set 
			{ 
				if (_ShowProductCustom10 != value) { 
					_ShowProductCustom10 = value; 
					PropertyHasChanged("ShowProductCustom10");
				} 
			} 
		}
		
		public Boolean EnableShowProductCustom10 { 
			get { return _EnableShowProductCustom10; }
			set 
			{ 
				if (_EnableShowProductCustom10 != value) { 
					_EnableShowProductCustom10 = value; 
					PropertyHasChanged("EnableShowProductCustom10");
				} 
			} 
		}
		
		public Boolean ShowQuantity { 
			get { return _ShowQuantity; }
			set 
			{ 
				if (_ShowQuantity != value) { 
					_ShowQuantity = value; 
					PropertyHasChanged("ShowQuantity");
				} 
			} 
		}
		
		public Boolean EnableShowQuantity { 
			get { return _EnableShowQuantity; }
			set 
			{ 
				if (_EnableShowQuantity != value) { 
					_EnableShowQuantity = value; 
					PropertyHasChanged("EnableShowQuantity");
				} 
			} 
		}
		
		public Boolean ShowCuHUnitCost { 
			get { return _ShowCuHUnitCost; }
			set 
			{ 
				if (_ShowCuHUnitCost != value) { 
					_ShowCuHUnitCost = value; 
					PropertyHasChanged("ShowCuHUnitCost");
				} 
			} 
		}
		
		public Boolean EnableShowCuHUnitCost { 
			get { return _EnableShowCuHUnitCost; }
			set 
			{ 
				if (_EnableShowCuHUnitCost != value) { 
					_EnableShowCuHUnitCost = value; 
					PropertyHasChanged("EnableShowCuHUnitCost");
				} 
			} 
		}
		
		public Boolean ShowCuHTotalCostValue { 
			get { return _ShowCuHTotalCostValue; }
			set 
			{ 
				if (_ShowCuHTotalCostValue != value) { 
					_ShowCuHTotalCostValue = value; 
					PropertyHasChanged("ShowCuHTotalCostValue");
				} 
			} 
		}
		
		public Boolean EnableShowCuHTotalCostValue { 
			get { return _EnableShowCuHTotalCostValue; }
			set 
			{ 
				if (_EnableShowCuHTotalCostValue != value) { 
					_EnableShowCuHTotalCostValue = value; 
					PropertyHasChanged("EnableShowCuHTotalCostValue");
				} 
			} 
		}
		
		public Boolean ShowCuHUnitPrice { 
			get { return _ShowCuHUnitPrice; }
			set 
			{ 
				if (_ShowCuHUnitPrice != value) { 
					_ShowCuHUnitPrice = value; 
					PropertyHasChanged("ShowCuHUnitPrice");
				} 
			} 
		}
		
		public Boolean EnableShowCuHUnitPrice { 
			get { return _EnableShowCuHUnitPrice; }
			set 
			{ 
				if (_EnableShowCuHUnitPrice != value) { 
					_EnableShowCuHUnitPrice = value; 
					PropertyHasChanged("EnableShowCuHUnitPrice");
				} 
			} 
		}
		
		public Boolean ShowCuHTotalSalesValue { 
			get { return _ShowCuHTotalSalesValue; }
			set 
			{ 
				if (_ShowCuHTotalSalesValue != value) { 
					_ShowCuHTotalSalesValue = value; 
					PropertyHasChanged("ShowCuHTotalSalesValue");
				} 
			} 
		}
		
		public Boolean EnableShowCuHTotalSalesValue { 
			get { return _EnableShowCuHTotalSalesValue; }
			set 
			{ 
				if (_EnableShowCuHTotalSalesValue != value) { 
					_EnableShowCuHTotalSalesValue = value; 
					PropertyHasChanged("EnableShowCuHTotalSalesValue");
				} 
			} 
		}
		
		public Boolean ShowCuFUnitPrice { 
			get { return _ShowCuFUnitPrice; }
			set 
			{ 
				if (_ShowCuFUnitPrice != value) { 
					_ShowCuFUnitPrice = value; 
					PropertyHasChanged("ShowCuFUnitPrice");
				} 
			} 
		}
		
		public Boolean EnableShowCuFUnitPrice { 
			get { return _EnableShowCuFUnitPrice; }
			set 
			{ 
				if (_EnableShowCuFUnitPrice != value) { 
					_EnableShowCuFUnitPrice = value; 
					PropertyHasChanged("EnableShowCuFUnitPrice");
				} 
			} 
		}
		
		public Boolean ShowCuFTotalSalesValue { 
			get { return _ShowCuFTotalSalesValue; }
			set 
			{ 
				if (_ShowCuFTotalSalesValue != value) { 
					_ShowCuFTotalSalesValue = value; 
					PropertyHasChanged("ShowCuFTotalSalesValue");
				} 
			} 
		}
		
		public Boolean EnableShowCuFTotalSalesValue { 
			get { return _EnableShowCuFTotalSalesValue; }
			set 
			{ 
				if (_EnableShowCuFTotalSalesValue != value) { 
					_EnableShowCuFTotalSalesValue = value; 
					PropertyHasChanged("EnableShowCuFTotalSalesValue");
				} 
			} 
		}
		
        /// <summary>
        /// For UI only.  This method has a business logic effect of updating the Show<Column> values
        /// </summary>
        public void UpdateShownColumns(List<int> selectedColumns) {
            // Column codes 1 to 21 must match GetShownColumns; codes not in the list switch that
            // column off, so an empty list hides every column.
            ShowItemNameDescription = selectedColumns.Contains(1);
            ShowCategoryOrder = selectedColumns.Contains(2);
            ShowLocation = selectedColumns.Contains(3);
            ShowSublocation = selectedColumns.Contains(4);
            ShowProductCustom1 = selectedColumns.Contains(5);
            ShowProductCustom2 = selectedColumns.Contains(6);
            ShowProductCustom3 = selectedColumns.Contains(7);
            ShowProductCustom4 = selectedColumns.Contains(8);
            ShowProductCustom5 = selectedColumns.Contains(9);
            ShowProductCustom6 = selectedColumns.Contains(10);
            ShowProductCustom7 = selectedColumns.Contains(11);
            ShowProductCustom8 = selectedColumns.Contains(12);
            ShowProductCustom9 = selectedColumns.Contains(13);
            ShowProductCustom10 = selectedColumns.Contains(14);
            ShowQuantity = selectedColumns.Contains(15);
            ShowCuHUnitCost = selectedColumns.Contains(16);
            ShowCuHTotalCostValue = selectedColumns.Contains(17);
            ShowCuHUnitPrice = selectedColumns.Contains(18);
            ShowCuHTotalSalesValue = selectedColumns.Contains(19);
            ShowCuFUnitPrice = selectedColumns.Contains(20);
            ShowCuFTotalSalesValue = selectedColumns.Contains(21);
        }

        /// <summary>
        /// For UI only.  This method has a business logic effect of returning the list of columns that are currently shown.
        /// </summary>
        /// <returns>The column list where each item has the following type : 1=Name, 2=CategoryOrder, 3=Location, 4=Sublocation or custom prod list_id</returns>
        public List<int> GetShownColumns() {
            // The result is in code order, 1 to 21; a round trip through UpdateShownColumns gives
            // back the same flags.
            List<int> returnValue = new List<int>();
            if (ShowItemNameDescription) returnValue.Add(1);
            if (ShowCategoryOrder) returnValue.Add(2);
            if (ShowLocation) returnValue.Add(3);
            if (ShowSublocation) returnValue.Add(4);
            if (ShowProductCustom1) returnValue.Add(5);
            if (ShowProductCustom2) returnValue.Add(6);
            if (ShowProductCustom3) returnValue.Add(7);
            if (ShowProductCustom4) returnValue.Add(8);
            if (ShowProductCustom5) returnValue.Add(9);
            if (ShowProductCustom6) returnValue.Add(10);
            if (ShowProductCustom7) returnValue.Add(11);
            if (ShowProductCustom8) returnValue.Add(12);
            if (ShowProductCustom9) returnValue.Add(13);
            if (ShowProductCustom10) returnValue.Add(14);
            if (ShowQuantity) returnValue.Add(15);
            if (ShowCuHUnitCost) returnValue.Add(16);
            if (ShowCuHTotalCostValue) returnValue.Add(17);
            if (ShowCuHUnitPrice) returnValue.Add(18);
            if (ShowCuHTotalSalesValue) returnValue.Add(19);
            if (ShowCuFUnitPrice) returnValue.Add(20);
            if (ShowCuFTotalSalesValue) returnValue.Add(21);
            return returnValue;
        }
		#endregion		

		/// <summary>
		/// Provide hook to override default error handling.
		/// If null is returned, default Rapid error handling is applied.  Otherwise, the returned SqlErrorParser is used.
		/// </summary>
		/// <returns>If null is returned, default Rapid error handling is applied.  Otherwise, the returned SqlErrorParser is used.</returns>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() { 
			// The public instance parses SQL errors for every data portal method here; override to
			// supply another parser.
			return SqlErrorParser.PublicInstance; 
		}

		#region DataPortal_Create

		/// <summary>
		/// Parent for created This object.
		/// </summary>
        /// <remarks>Each class can set the Security Key in their method to appropriately restrict direct reference.</remarks>
        [RunLocal]
        protected override void DataPortal_Create() {
			// Subclass defaults are applied before the rules are checked, so the rules see the
			// final values.
			DoSetDefaultValues();
		    ValidationRules.CheckRules();
		}

        /// <summary>
        /// Called after the new object has been created 
        /// </summary>
		/// <remarks>Allows overriding to set additional default values.</remarks>
        public virtual void DoSetDefaultValues() { 
		}

		#endregion //DataPortal_Create

		#region DataPortal_Fetch

		#region [Overloaded] DataPortal_Fetch

		/// <summary>
		/// Standard Fetch procedure will handle Errors appropriately. Error handling in DataPortal_FetchBody should not be necessary.
        /// <br/>The above comment is correct for every Error except InFlowException.
		/// </summary>
		/// <param name="criteria">Criteria to base the fetch procedure</param>
		protected virtual void DataPortal_Fetch(GenReportInventoryParam.Criteria criteria) {
            try {
                DataPortal_FetchBody(criteria);
            } catch (Exception ex) {
                // We need to check typeof = ServerReturnedException, because those do not return False for "IsSqlException" and "IsInFlowException"
                if (ex is ServerReturnedException) throw;

                // Only Fetch really cares about checking for an Error State.  Other methods simply pass through even wrapped exceptions and use the default error handling above.
                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                // Any other failure is wrapped, so callers receive a ServerReturnedException
                // carrying the original as its inner exception.
                throw new ServerReturnedException(ex.Message, ex);
            }
            // Rules are checked only after a successful load, because a failed fetch throws before
            // reaching this line.
            ValidationRules.CheckRules();
		}

		#endregion

        #region [Overloaded] DataPortal_FetchBody

        /// <summary>
        /// Standard Fetch Procedure. 
        /// </summary>
        /// <param name="criteria">Criteria to base the fetch procedure</param>
        protected virtual void DataPortal_FetchBody(GenReportInventoryParam.Criteria criteria) {
            SavedReportSettings reportSettings = criteria.SavedReport;
            // A criteria built from an id has no SavedReport, so the record is fetched; a criteria
            // built from a record skips the round trip.
            if (reportSettings == null) reportSettings = SavedReportSettings.GetSavedReportSettings(criteria.Id);

            // The record may come from the criteria or from the store; either way its ReportType
            // must be "InventoryReport" or loading throws.
            UpdateFromSavedReportSettings(reportSettings);
        }

        #endregion


		#endregion //DataPortal_Fetch

		#region DataPortal_Insert

		[TransactionalAttribute ( TransactionalTypes.TransactionScope )]
		protected override void DataPortal_Insert() {
			try {
				DataPortal_InsertBody(); 
			} catch (Exception ex) {
                // We need to check typeof = ServerReturnedException, because those do not return False for "IsSqlException" and "IsInFlowException"
                if (ex is ServerReturnedException) throw;

				#region Check for Exceptions and parse to CustomException
				if (ex is SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

				throw new ServerReturnedException(ex.Message, ex);
				#endregion

			} 
		}

		protected virtual void DataPortal_InsertBody() {
            var savedReportSettings = GetReportSettings();
            savedReportSettings = savedReportSettings.Save();
		    // After insert the new record's id is copied back here, so a later DeleteSelf or
		    // update finds the stored row; without this _SavedReportSettingsId would stay zero.
		    UpdateMetadataFromSavedReportSettings(savedReportSettings);
		}

		#endregion //DataPortal_Insert

		#region DataPortal_Update

        /// <summary>
        /// Called by parents of This object when calling Save().  A standard update procedure with error handling.
        /// </summary>
        /// <remarks>Overridable to allow the DataPortal_Update try/catch to be ommitted if desired.</remarks>
        [TransactionalAttribute(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update() {
            try {
                DataPortal_UpdateBody();
            } catch (Exception ex) {
                // We need to check typeof = ServerReturnedException, because those do not return False for "IsSqlException" and "IsInFlowException"
                if (ex is ServerReturnedException || ex is DataPortalException) throw;

                #region Check for Exceptions and parse to CustomException
                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                throw new ServerReturnedException(ex.Message, ex);
                #endregion
            }
        }

        /// <summary>
        /// Body of Transactional DataPortal_Update.
        /// This method can be overridden to allow execution of commands both before and after any child objects criteria are persisted.
        /// </summary>
        protected virtual void DataPortal_UpdateBody() {
            // The manager shares one connection for the fetch and the save inside the transaction
            // scope.
            using (ConnectionManager.GetManager()) {
                // The record is fetched again by id rather than trusting in-memory state, so only
                // the fields UpdateReportSettings writes are changed; every other column keeps
                // what is stored.
                SavedReportSettings reportSettings = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);
                UpdateReportSettings(reportSettings);
                reportSettings.Save();
                // Copying the saved record back refreshes the id, last-modified user and time, so
                // the next save works against the stored values.
                UpdateMetadataFromSavedReportSettings(reportSettings);
            }
        }

		#endregion //DataPortal_Update

		#region DataPortal_Delete

		#region Overloaded

		/// <summary>
		/// The standard Csla DataPortal_DeleteSelf where the sub class delegates to DataPortal_Delete.  DataPortal_Delete calls delete command on a collection of ReportInventoryParams
		/// </summary>
		[ TransactionalAttribute ( TransactionalTypes.TransactionScope ) ]
		protected override void DataPortal_DeleteSelf() { DataPortal_Delete( new Criteria(_SavedReportSettingsId) ); }
        
		/// <summary>
		/// Transactional Delete Procedure.
		/// </summary>
		/// <remarks>Overloaded - Called by the children</remarks>
		/// <param name="criteria">Criteria passed from the DataPortal</param>
		[TransactionalAttribute(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria) {
			try {
				DataPortal_DeleteBody(criteria);
			} catch (Exception ex) {
                // We need to check typeof = ServerReturnedException, because those do not return False for "IsSqlException" and "IsInFlowException"
                if (ex is ServerReturnedException) throw;

                #region Check for Exceptions and parse to CustomException
                if (ex is SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);

                throw new ServerReturnedException(ex.Message, ex);
                #endregion

			}
		}

		#endregion //Overloaded

		#region Body

		/// <summary>
		/// Standard Body of the overloaded DataPortal_Delete
		/// </summary>
		/// <remarks>Overloaded.</remarks>
		/// <param name="criteria">Passed by overloaded DataPortal_Delete and contains the criteria passed there.</param>
		protected virtual void DataPortal_DeleteBody(Criteria criteria) {
		    // Only the stored settings record is deleted, by the id held in the criteria.
		    GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
		}

		#endregion //Body

		#endregion //DataPortal_Delete

		#region DataPortal Custom Criteria

		#region Custom Criteria

        [Serializable()]
        protected class Criteria : CriteriaBase {
            /// <summary>
            /// A criteria built from a record leaves Id at zero and one built from an id leaves
            /// SavedReport null; the fetch uses SavedReport when it is set.
            /// </summary>
            protected int _id;
		    protected SavedReportSettings _savedReport;

            public int Id {
                get { return _id; }
            }

            public Criteria(int id) : base(typeof(ReportInventoryParam)) {
                _id = id;
            }

            public Criteria(SavedReportSettings s) : base(typeof(ReportInventoryParam)) {
		        _savedReport = s;
            }

			public SavedReportSettings SavedReport
		    {
			    get { return _savedReport; }
		    }
        }

		#endregion //Custom Criteria
	
		#endregion //DataPortal Custom Criteria
    }
}
