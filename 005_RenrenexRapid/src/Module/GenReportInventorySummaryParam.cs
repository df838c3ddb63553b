/*
 * Holds the options for an inventory summary report as a CSLA business object, and stores them as
 * one SavedReportSettings record. Metadata such as title, description, auto-save, landscape and
 * full-options flags maps onto that record's own fields. Filters, grouping, sorting, shown columns
 * and search criteria go as an XML string that ToXml builds and that the deserializer reads back.
 * The data portal methods fetch by id or from a given settings object, insert a new record,
 * overwrite an existing one, or delete by id. They copy metadata back after each save. Column
 * visibility also maps to the integer codes 1 to 22 through UpdateShownColumns and
 * GetShownColumns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Csla;
using Csla.Data;
using Csla.Validation;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The generic argument is the concrete ReportInventorySummaryParam type, so base.Save, Clone
	/// and the Criteria constructors all produce or name that subclass rather than this class. The
	/// Serializable attribute lets CSLA copy the object for cloning and for data portal calls.
	/// </summary>
	[Serializable()]
	public class GenReportInventorySummaryParam : RenrenexBusinessBase<ReportInventorySummaryParam>, IReportParam
	{
		#region Constants
		#endregion

		#region Business Methods

		#region Meta Data

		//Timestamp field
		protected Byte[] _Timestamp = new Byte[8];
		/// <summary>
		/// Returns the field's own array, so a caller can change its bytes in place. No method in
		/// this class fills it, and ToXml and UpdateReportSettings do not write it.
		/// </summary>
		public virtual Byte[] Timestamp
		{
			get { return _Timestamp; }
		}
		
		// SavedReportSettingsId field
		protected int _SavedReportSettingsId;
		/// <summary>
		/// DataObjectField(true, true) marks this as the primary key and identity column for data
		/// binding. It has no setter. Only UpdateMetadataFromSavedReportSettings assigns it, and
		/// GetIdValue, DataPortal_UpdateBody and DataPortal_DeleteSelf read it to find the stored
		/// record.
		/// </summary>
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int SavedReportSettingsId
		{
			get { return _SavedReportSettingsId; }
		}
		
		// LastModUserId field
		protected int _LastModUserId;
		/// <summary>
		/// The setter raises a change notification only when the value differs. GenDoBeforeSave
		/// writes the field directly, so setting the current user before a save does not mark the
		/// object changed.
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
		
		// LastModDttm field
		protected SmartDate _LastModDttm;
		/// <summary>
		/// SmartDate values are compared with !=, so assigning an equal date raises no
		/// notification. The value comes only from the saved record and is not sent back by
		/// UpdateReportSettings.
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

		// IsAutoSave field
		protected bool _IsAutoSave;
		/// <summary>
		/// Stored as a field of the SavedReportSettings record rather than in the XML data.
		/// SetStaticDefaultValues turns it on for new objects.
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

		// IsLandscape field
		protected bool _IsLandscape;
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
		
		// ReportDescription field
		protected string _ReportDescription = string.Empty;
		/// <summary>
		/// A null is stored as an empty string. Any real change also sets _IsManualDescription to
		/// true. For example, changing "" to "Stock by bin" marks the description manual, but
		/// assigning the current text again changes nothing, not even the flag.
		/// </summary>
		public virtual string ReportDescription
		{
			get { return _ReportDescription; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_ReportDescription != value)
				{
					_ReportDescription = value;
					// Sets the field, not the property, so no separate notification is raised for
					// IsManualDescription here.
					_IsManualDescription = true;
					PropertyHasChanged("ReportDescription");
				}
			}
		}
		
		// SetAutoDescription method for ReportDescription
		protected virtual void SetAutoDescription(string newDescription)
		{
			// Order matters. The ReportDescription setter forces the manual flag to true, and the
			// next line clears it. Swapped, every automatic description would be recorded as
			// manual. If newDescription equals the current text, the setter does nothing, but the
			// flag is still cleared.
			ReportDescription = newDescription;
			IsManualDescription = false;
		}

		// FilterByCategoryId field
		protected int? _FilterByCategoryId;
		/// <summary>
		/// This property and every filter, sort and title property after it report changes through
		/// NonPersistentPropertyHasChanged instead of PropertyHasChanged, which the metadata and
		/// Show column properties use. A null category means no category value is set.
		/// </summary>
		public virtual int? FilterByCategoryId
		{
			get { return _FilterByCategoryId; }
			set
			{
				if (_FilterByCategoryId != value) {
					_FilterByCategoryId = value;
					NonPersistentPropertyHasChanged("FilterByCategoryId");
				}
			}
		}
		
		// FilterByProdId field
		protected List<int> _FilterByProdId = new List<int>();
		/// <summary>
		/// The setter compares list references, so adding or removing ids in the existing list
		/// raises no notification. Only assigning a different list instance does. Unlike the string
		/// filters, null is accepted as is.
		/// </summary>
		public virtual List<int> FilterByProdId
		{
			get { return _FilterByProdId; }
			set
			{
				if (_FilterByProdId != value) {
					_FilterByProdId = value;
					NonPersistentPropertyHasChanged("FilterByProdId");
				}
			}
		}
		
		// FilterByProductCustom1 field
		protected string _FilterByProductCustom1 = string.Empty;
		/// <summary>
		/// Each of the ten custom text filters follows this pattern. A null becomes an empty
		/// string, so the field never holds null, and a notification is raised only when the text
		/// really changes.
		/// </summary>
		public virtual string FilterByProductCustom1
		{
			get { return _FilterByProductCustom1; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_FilterByProductCustom1 != value) {
					_FilterByProductCustom1 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom1");
				}
			}
		}
		
		// FilterByProductCustom2 field
		protected string _FilterByProductCustom2 = string.Empty;
		public virtual string FilterByProductCustom2
		{
			get { return _FilterByProductCustom2; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_FilterByProductCustom2 != value) {
					_FilterByProductCustom2 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom2");
				}
			}
		}
		
		// FilterByProductCustom3 field
		protected string _FilterByProductCustom3 = string.Empty;
		public virtual string FilterByProductCustom3
		{
			get { return _FilterByProductCustom3; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_FilterByProductCustom3 != value) {
					_FilterByProductCustom3 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom3");
				}
			}
		}
		
		// FilterByProductCustom4 field
		protected string _FilterByProductCustom4 = string.Empty;
		public virtual string FilterByProductCustom4
		{
			get { return _FilterByProductCustom4; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_FilterByProductCustom4 != value) {
					_FilterByProductCustom4 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom4");
				}
			}
		}
		
		// FilterByProductCustom5 field
		protected string _FilterByProductCustom5 = string.Empty;
		public virtual string FilterByProductCustom5
		{
			get { return _FilterByProductCustom5; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_FilterByProductCustom5 != value) {
					_FilterByProductCustom5 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom5");
				}
			}
		}
		
		// FilterByProductCustom6 field
		protected string _FilterByProductCustom6 = string.Empty;
		public virtual string FilterByProductCustom6
		{
			get { return _FilterByProductCustom6; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_FilterByProductCustom6 != value) {
					_FilterByProductCustom6 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom6");
				}
			}
		}
		
		// FilterByProductCustom7 field
		protected string _FilterByProductCustom7 = string.Empty;
		public virtual string FilterByProductCustom7
		{
			get { return _FilterByProductCustom7; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_FilterByProductCustom7 != value) {
					_FilterByProductCustom7 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom7");
				}
			}
		}
		
		// FilterByProductCustom8 field
		protected string _FilterByProductCustom8 = string.Empty;
		public virtual string FilterByProductCustom8
		{
			get { return _FilterByProductCustom8; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_FilterByProductCustom8 != value) {
					_FilterByProductCustom8 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom8");
				}
			}
		}
		
		// FilterByProductCustom9 field
		protected string _FilterByProductCustom9 = string.Empty;
		public virtual string FilterByProductCustom9
		{
			get { return _FilterByProductCustom9; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_FilterByProductCustom9 != value) {
					_FilterByProductCustom9 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom9");
				}
			}
		}
		
		// FilterByProductCustom10 field
		protected string _FilterByProductCustom10 = string.Empty;
		public virtual string FilterByProductCustom10
		{
			get { return _FilterByProductCustom10; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_FilterByProductCustom10 != value) {
					_FilterByProductCustom10 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom10");
				}
			}
		}
		
		// OptionPricingSchemeId field
		protected int? _OptionPricingSchemeId;
		/// <summary>
		/// Written to the XML by ToXml, but not listed by GetFilterByOptions, so code that walks
		/// that list never sees it as a filter.
		/// </summary>
		public virtual int? OptionPricingSchemeId
		{
			get { return _OptionPricingSchemeId; }
			set
			{
				if (_OptionPricingSchemeId != value) {
					_OptionPricingSchemeId = value;
					NonPersistentPropertyHasChanged("OptionPricingSchemeId");
				}
			}
		}
		
		// ReportTitle field
		protected string _ReportTitle = string.Empty;
		/// <summary>
		/// Saved twice: UpdateReportSettings copies it into the record's Name, and ToXml also
		/// writes it into the XML data. A new object gets its default from the report enum display
		/// text in SetStaticDefaultValues.
		/// </summary>
		public virtual string ReportTitle
		{
			get { return _ReportTitle; }
			set
			{
				if (value == null)
					value = string.Empty;
				if (_ReportTitle != value) {
					_ReportTitle = value;
					NonPersistentPropertyHasChanged("ReportTitle");
				}
			}
		}

		// IsManualDescription field
		protected bool _IsManualDescription;
		/// <summary>
		/// True once a caller sets ReportDescription through its setter. SetAutoDescription clears
		/// it. It is saved both as a record field and inside the XML.
		/// </summary>
		public virtual bool IsManualDescription
		{
			get { return _IsManualDescription; }
			set
			{
				if (_IsManualDescription != value) {
					_IsManualDescription = value;
					NonPersistentPropertyHasChanged("IsManualDescription");
				}
			}
		}
		
		// GroupBy field
		protected int _GroupBy;
		/// <summary>
		/// Not nullable, unlike the sort keys. New objects start with the code 1 from
		/// SetStaticDefaultValues.
		/// </summary>
		public virtual int GroupBy
		{
			get { return _GroupBy; }
			set
			{
				if (_GroupBy != value) {
					_GroupBy = value;
					NonPersistentPropertyHasChanged("GroupBy");
				}
			}
		}
		
		// SortBy1 field
		protected int? _SortBy1;
		/// <summary>
		/// The three sort keys are nullable. New objects get SortBy1 = 1 and leave SortBy2 and
		/// SortBy3 null.
		/// </summary>
		public virtual int? SortBy1
		{
			get { return _SortBy1; }
			set
			{
				if (_SortBy1 != value) {
					_SortBy1 = value;
					NonPersistentPropertyHasChanged("SortBy1");
				}
			}
		}
		
		// SortBy2 field
		protected int? _SortBy2;
		public virtual int? SortBy2
		{
			get { return _SortBy2; }
			set
			{
				if (_SortBy2 != value) {
					_SortBy2 = value;
					NonPersistentPropertyHasChanged("SortBy2");
				}
			}
		}
		
		// SortBy3 field
		protected int? _SortBy3;
		public virtual int? SortBy3
		{
			get { return _SortBy3; }
			set
			{
				if (_SortBy3 != value) {
					_SortBy3 = value;
					NonPersistentPropertyHasChanged("SortBy3");
				}
			}
		}

		// ShownSearchCriteria property
		protected List<int> _ShownSearchCriteria = new List<int>();
		/// <summary>
		/// A plain auto-style property with no change notification and no null guard. ToXml writes
		/// the list under ShownSearchCriteria.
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

		// ShowFullOptions property
		protected bool _ShowFullOptions = false;
		/// <summary>
		/// Raises no change notification. It is saved as a field of the SavedReportSettings record,
		/// not in the XML.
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
		
		/// <summary>
		/// GetFilterByOptions method
		/// </summary>
		public virtual List<string> GetFilterByOptions()
		{
			// Builds a new list on each call, holding the names of the twelve filter properties:
			// the category, the product ids and the ten custom text filters. Callers may change
			// the returned list without affecting this object.
			return new List<string> {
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
		}

		/// <summary>
		/// GetDefaultFilterByOptions method
		/// </summary>
		public virtual List<string> GetDefaultFilterByOptions()
		{
			// Returns a new, empty list, so no filter is preselected by default.
			List<string> defaults = new List<string>();
			return defaults;
		}
		
		/// <summary>
		/// Update SavedRerportSettings method
		/// </summary>
		public virtual void UpdateReportSettings(SavedReportSettings s)
		{
			// Copies the metadata onto the given record and puts everything else into Data through
			// ToXml. The id, LastModUserId and LastModDttm are not copied, so the record keeps its
			// own values for those.
			s.Name = ReportTitle;
			s.Description = ReportDescription;
			s.IsManualDescription = IsManualDescription;
			s.SoftwareVersion = InFlowConstants.SoftwareVersion;
			// This literal must match the check in UpdateFromSavedReportSettings. Otherwise
			// records written here could not be loaded back.
			s.ReportType = "InventorySummary";
			s.IsAutoSave = IsAutoSave;
			s.IsLandscape = IsLandscape;
			s.ShowFullOptions = ShowFullOptions;

			// Assigned last, so the XML reflects the current option values at the moment of the
			// call.
			s.Data = ToXml();
		}

		/// <summary>
		/// Update From SavedRerportSettings method
		/// </summary>
		public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
		{
			// Checked before any field is touched, so loading a record of another report type
			// throws OperationException and leaves this object unchanged.
			if (s.ReportType != "InventorySummary")
			{
				throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");
			}

			// Metadata is copied from the record fields first, and then the XML is applied.
			// ReportTitle, ReportDescription and IsManualDescription are also in the XML, so
			// whatever FromXml assigns to them is applied last.
			UpdateMetadataFromSavedReportSettings(s);

			//XML info
			SavedReportSettingsDeserializer.FromXml(this, s.Data);
		}

		/// <summary>
		/// Update From SavedRerportSettings method
		/// </summary>
		protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s)
		{
			//Metadata
			_ReportTitle = s.Name;
			// Fields are assigned directly, so no change notifications fire, and loading a
			// description does not switch on the manual flag the way the ReportDescription setter
			// would.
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
		/// Get SavedRerportSettings method
		/// </summary>
		public virtual SavedReportSettings GetReportSettings()
		{
			// Creates a new, unsaved record through the SavedReportSettings factory and fills it
			// through UpdateReportSettings. DataPortal_InsertBody uses this to build the record it
			// inserts.
			SavedReportSettings s = SavedReportSettings.NewSavedReportSettings();
			UpdateReportSettings(s);

			return s;
		}

		/// <summary>
		/// Serializes all report options to xml
		/// </summary>
		public virtual string ToXml()
		{
			// Writes the XML into memory, then reads it back as a string. The result has one root
			// element with one property entry per option, written by
			// SavedReportSettingsDeserializer.WriteXmlProperty in the order listed.
			using (System.IO.MemoryStream stm = new System.IO.MemoryStream())
			{
				// The writer encodes as UTF-8. The StreamReader below decodes with the same
				// encoding, so the bytes and the returned text stay consistent.
				System.Xml.XmlTextWriter xtw = new System.Xml.XmlTextWriter(stm, System.Text.Encoding.UTF8);
				xtw.WriteStartDocument();
				// The root element is named SavedReportSettings. Every option entry is nested
				// inside it.
				xtw.WriteStartElement("SavedReportSettings");

				//List options
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCategoryId, "FilterByCategoryId", xtw);
				// Product ids go out as a list value. The element name passed with each value is
				// the key that SavedReportSettingsDeserializer.FromXml sees for it.
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProdId, "FilterByProdId", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom1, "FilterByProductCustom1", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom2, "FilterByProductCustom2", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom3, "FilterByProductCustom3", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom4, "FilterByProductCustom4", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom5, "FilterByProductCustom5", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom6, "FilterByProductCustom6", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom7, "FilterByProductCustom7", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom8, "FilterByProductCustom8", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom9, "FilterByProductCustom9", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom10, "FilterByProductCustom10", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(OptionPricingSchemeId, "OptionPricingSchemeId", xtw);

				// Title, description and manual flag are written here as well as being copied onto
				// record fields by UpdateReportSettings.
				SavedReportSettingsDeserializer.WriteXmlProperty(ReportTitle, "ReportTitle", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ReportDescription, "ReportDescription", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(IsManualDescription, "IsManualDescription", xtw);


				// Grouping and sort codes. Null sort keys are passed to WriteXmlProperty as they
				// are.
				SavedReportSettingsDeserializer.WriteXmlProperty(GroupBy, "GroupBy", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy1, "SortBy1", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy2, "SortBy2", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy3, "SortBy3", xtw);

				// Only the Show column flags are written. None of the Enable flags appear, so
				// those are not stored with a saved report.
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowItemNameDescription, "ShowItemNameDescription", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCategoryOrder, "ShowCategoryOrder", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom1, "ShowProductCustom1", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom2, "ShowProductCustom2", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom3, "ShowProductCustom3", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom4, "ShowProductCustom4", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom5, "ShowProductCustom5", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom6, "ShowProductCustom6", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom7, "ShowProductCustom7", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom8, "ShowProductCustom8", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom9, "ShowProductCustom9", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom10, "ShowProductCustom10", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantityOnHand, "ShowQuantityOnHand", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantitySold, "ShowQuantitySold", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantityOnOrder, "ShowQuantityOnOrder", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantityAvailable, "ShowQuantityAvailable", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHUnitCost, "ShowCuHUnitCost", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHTotalCostValue, "ShowCuHTotalCostValue", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHUnitPrice, "ShowCuHUnitPrice", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHTotalSalesValue, "ShowCuHTotalSalesValue", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFUnitPrice, "ShowCuFUnitPrice", xtw);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFTotalSalesValue, "ShowCuFTotalSalesValue", xtw);
				// Written last, inside the root element, like every other option.
				SavedReportSettingsDeserializer.WriteXmlProperty(ShownSearchCriteria, "ShownSearchCriteria", xtw);				

				// Closes the root element and then the document, so the XML is complete before it
				// is read back.
				xtw.WriteEndElement();
				xtw.WriteEndDocument();

				// Flush moves any output still buffered in the writer into the MemoryStream.
				// Without it the text read back could be cut short. The stream is then rewound,
				// because writing left its position at the end.
				xtw.Flush();
				stm.Position = 0;

				string xmlText;

				// Reads the whole buffer from the start into a string. Disposing the reader also
				// closes the MemoryStream, and the outer using disposes it again.
				using (System.IO.StreamReader sr = new System.IO.StreamReader(stm, Encoding.UTF8))
				{
					xmlText = sr.ReadToEnd();
				}

				return xmlText;
			}
		}
		
		/// <summary>
		/// Attaches whatever handler DoGetPropertyChangedEventHandler supplies, and skips a null
		/// one. It runs from the constructor and again in OnDeserialized, so clones and objects
		/// returned by the data portal have the handler too.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if(handler != null) {
				PropertyChanged += handler;
			}
		}

		/// <summary>
		/// Returns null here, so no handler is attached unless a derived class overrides this. The
		/// override is called from the base constructor, before any derived constructor body has
		/// run.
		/// </summary>
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		/// <summary>
		/// Runs when the object is rebuilt from serialized data, as in Clone or a data portal round
		/// trip, and re-attaches the change handler.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
		}

		#endregion

		#region Authorization Rules
		/// <summary>
		/// No authorization rules are registered, and each of the Can methods below returns true.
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

		#region Factory Methods

		//simple constructor that only sets the basic default values
		protected GenReportInventorySummaryParam()
		{
			// Order matters. The defaults are assigned through property setters before the change
			// handler is attached, so those assignments never reach it. CheckRules runs last,
			// against the default values.
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}

		//public Factory methods
		public IReportParam CloneReportParam()
		{
			// CSLA's Clone makes a deep copy through serialization. The copy is of the concrete
			// subclass and is returned here as IReportParam.
			return Clone();
		}

		/// <summary>
		/// Use this 'shortcut' method to save and cast in 1 step.
		/// </summary>
		public override ReportInventorySummaryParam Save()
		{
			// Sets the last-modifying user and runs the before-save hook before base.Save sends
			// the object through the data portal. The after-save hook runs on the object returned
			// by base.Save, not on this instance.
			GenDoBeforeSave();

			try
			{
				ReportInventorySummaryParam returnValue;

				returnValue = base.Save();
				returnValue.GenDoAfterSave();
				return returnValue;
			}
			catch (Csla.Validation.ValidationException exc)
			{
				// Attaches this object to the exception under the key "BusinessObject", then
				// rethrows with the original stack trace, so handlers can see which object failed
				// validation. Other exceptions pass through unchanged, and the after-save hook
				// does not run.
				exc.Data["BusinessObject"] = this;
				throw;
			}
		}

		/// <summary>
		/// Lets callers that hold only the IReportParam interface save the object and get back the
		/// instance Save returns.
		/// </summary>
		public IReportParam SaveReportParam()
		{
			return Save();
		}

		internal virtual void GenDoBeforeSave()
		{
			// Set on this object only, through the field, without notification.
			// UpdateReportSettings does not copy it to the record, and after an insert or update
			// UpdateMetadataFromSavedReportSettings replaces it with the value the record holds.
			_LastModUserId = CurrentSession.LoggedInUserId;

			DoBeforeSave();
		}

		/// <summary>
		/// Called by Save on the instance returned from base.Save, and only when that save did not
		/// throw.
		/// </summary>
		internal virtual void GenDoAfterSave()
		{
			DoAfterSave();
		}

		/// <summary>
		/// This method is called before an insert, update or delete.
		/// </summary>
		internal virtual void DoBeforeSave()
		{
		}

		/// <summary>
		/// This method is called after an insert, update or delete.
		/// </summary>
		internal virtual void DoAfterSave()
		{
		}



		/// <summary>
		/// This method updates all kind of data (keys, concurrency values, ...) after setting all properties in DataPortal_FetchBody.
		/// </summary>
		public virtual void UpdateDataAfterLoading()
		{
		}

		/// <summary>
		/// Returns all broken rules in this object and its children.
		/// </summary>
		/// <returns>A list of all broken rules.</returns>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			// Copies this object's broken rules into a new list. The class has no child objects,
			// so nothing else is added. Changing the returned list does not affect the object.
			List<BrokenRule> rules = new List<BrokenRule>();
			rules.AddRange(BrokenRulesCollection);

			return rules;
		}

		#endregion

		#region Validation Rules
		/// <summary>
		/// No business rules are registered, so the CheckRules calls in the constructor, in
		/// DataPortal_Create and after a fetch find no rules to run.
		/// </summary>
		protected override void AddBusinessRules()
		{
		}

		protected virtual void SetStaticDefaultValues()
		{
			// The title comes from the report enum display text. The column flags are then set
			// through their properties. Their field initializers are mostly true, so the net
			// default is codes 1 and 13 to 18 shown. GetShownColumns on a new object returns [1,
			// 13, 14, 15, 16, 17, 18].
			_ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.InventorySummary);
			ShowItemNameDescription = true;
			ShowCategoryOrder = false;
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
			ShowQuantityOnHand = true;
			ShowQuantitySold = true;
			ShowQuantityOnOrder = true;
			ShowQuantityAvailable = true;
			ShowCuHUnitCost = true;
			ShowCuHTotalCostValue = true;
			ShowCuHUnitPrice = false;
			ShowCuHTotalSalesValue = false;
			ShowCuFUnitPrice = false;
			ShowCuFTotalSalesValue = false;

			// GroupBy, SortBy1, IsAutoSave and IsLandscape are also set through their setters, so
			// each change raises a notification before the constructor attaches its handler.
			GroupBy = 1;
			SortBy1 = 1;
			IsAutoSave = true;
			IsLandscape = false;
			ShowFullOptions = false;
		}
		#endregion

		#region Report ShownOptions properties

		/// <summary>
		/// CSLA uses this value as the object's identity. All new, unsaved objects share the id 0
		/// until an insert copies the record's id back.
		/// </summary>
		protected override object GetIdValue()
		{
			return _SavedReportSettingsId;
		}


		#endregion

		// ShowItemNameDescription property
		protected bool _ShowItemNameDescription = true;
		/// <summary>
		/// Each Show flag has a matching Enable flag. The Show flags raise PropertyHasChanged, are
		/// written by ToXml, and map to column codes. The Enable flags are only stored and
		/// notified, and they stay true unless a caller changes them.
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
		// EnableShowItemNameDescription property
		protected bool _EnableShowItemNameDescription = true;
		/// <summary>
		/// Nothing in this class reads this flag or the other Enable flags. They are not saved, so
		/// a reloaded report always starts them at true.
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
		// ShowCategoryOrder property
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
					PropertyHasChanged("ShowCategoryOrder");
				}
			}
		}
		// EnableShowCategoryOrder property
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
					PropertyHasChanged("EnableShowCategoryOrder");
				}
			}
		}
		// ShowProductCustom1 property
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
					PropertyHasChanged("ShowProductCustom1");
				}
			}
		}
		// EnableShowProductCustom1 property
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
					PropertyHasChanged("EnableShowProductCustom1");
				}
			}
		}
		// ShowProductCustom2 property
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
					PropertyHasChanged("ShowProductCustom2");
				}
			}
		}
		// EnableShowProductCustom2 property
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
					PropertyHasChanged("EnableShowProductCustom2");
				}
			}
		}
		// ShowProductCustom3 property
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
					PropertyHasChanged("ShowProductCustom3");
				}
			}
		}
		// EnableShowProductCustom3 property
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
					PropertyHasChanged("EnableShowProductCustom3");
				}
			}
		}
		// ShowProductCustom4 property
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
					PropertyHasChanged("ShowProductCustom4");
				}
			}
		}
		// EnableShowProductCustom4 property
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
					PropertyHasChanged("EnableShowProductCustom4");
				}
			}
		}
		// ShowProductCustom5 property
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
					PropertyHasChanged("ShowProductCustom5");
				}
			}
		}
		// EnableShowProductCustom5 property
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
					PropertyHasChanged("EnableShowProductCustom5");
				}
			}
		}
		// ShowProductCustom6 property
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
					PropertyHasChanged("ShowProductCustom6");
				}
			}
		}
		// EnableShowProductCustom6 property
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
					PropertyHasChanged("EnableShowProductCustom6");
				}
			}
		}
		// ShowProductCustom7 property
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
					PropertyHasChanged("ShowProductCustom7");
				}
			}
		}
		// EnableShowProductCustom7 property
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
					PropertyHasChanged("EnableShowProductCustom7");
				}
			}
		}
		// ShowProductCustom8 property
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
					PropertyHasChanged("ShowProductCustom8");
				}
			}
		}
		// EnableShowProductCustom8 property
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
					PropertyHasChanged("EnableShowProductCustom8");
				}
			}
		}
		// ShowProductCustom9 property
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
					PropertyHasChanged("ShowProductCustom9");
				}
			}
		}
		// EnableShowProductCustom9 property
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
					PropertyHasChanged("EnableShowProductCustom9");
				}
			}
		}
		// ShowProductCustom10 property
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
					PropertyHasChanged("ShowProductCustom10");
				}
			}
		}
		// EnableShowProductCustom10 property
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
					PropertyHasChanged("EnableShowProductCustom10");
				}
			}
		}
		// ShowQuantityOnHand property
		protected bool _ShowQuantityOnHand = true;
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
		// EnableShowQuantityOnHand property
		protected bool _EnableShowQuantityOnHand = true;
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
		// ShowQuantitySold property
		protected bool _ShowQuantitySold = true;
		public bool ShowQuantitySold
		{
			get
			{
				return _ShowQuantitySold;
			}
			set
			{
				if (_ShowQuantitySold != value)
				{
					_ShowQuantitySold = value;
					PropertyHasChanged("ShowQuantitySold");
				}
			}
		}
		// EnableShowQuantitySold property
		protected bool _EnableShowQuantitySold = true;
		public bool EnableShowQuantitySold
		{
			get
			{
				return _EnableShowQuantitySold;
			}
			set
			{
				if (_EnableShowQuantitySold != value)
				{
					_EnableShowQuantitySold = value;
					PropertyHasChanged("EnableShowQuantitySold");
				}
			}
		}
		// ShowQuantityOnOrder property
		protected bool _ShowQuantityOnOrder = true;
		public bool ShowQuantityOnOrder
		{
			get
			{
				return _ShowQuantityOnOrder;
			}
			set
			{
				if (_ShowQuantityOnOrder != value)
				{
					_ShowQuantityOnOrder = value;
					PropertyHasChanged("ShowQuantityOnOrder");
				}
			}
		}
		// EnableShowQuantityOnOrder property
		protected bool _EnableShowQuantityOnOrder = true;
		public bool EnableShowQuantityOnOrder
		{
			get
			{
				return _EnableShowQuantityOnOrder;
			}
			set
			{
				if (_EnableShowQuantityOnOrder != value)
				{
					_EnableShowQuantityOnOrder = value;
					PropertyHasChanged("EnableShowQuantityOnOrder");
				}
			}
		}
		// ShowQuantityAvailable property
		protected bool _ShowQuantityAvailable = true;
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
		// EnableShowQuantityAvailable property
		protected bool _EnableShowQuantityAvailable = true;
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
		// ShowCuHUnitCost property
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
					PropertyHasChanged("ShowCuHUnitCost");
				}
			}
		}
		// EnableShowCuHUnitCost property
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
					PropertyHasChanged("EnableShowCuHUnitCost");
				}
			}
		}
		// ShowCuHTotalCostValue property
		protected bool _ShowCuHTotalCostValue = true;
		public bool ShowCuHTotalCostValue
		{
			get
			{
				return _ShowCuHTotalCostValue;
			}
			set
			{
				if (_ShowCuHTotalCostValue != value)
				{
					_ShowCuHTotalCostValue = value;
					PropertyHasChanged("ShowCuHTotalCostValue");
				}
			}
		}
		// EnableShowCuHTotalCostValue property
		protected bool _EnableShowCuHTotalCostValue = true;
		public bool EnableShowCuHTotalCostValue
		{
			get
			{
				return _EnableShowCuHTotalCostValue;
			}
			set
			{
				if (_EnableShowCuHTotalCostValue != value)
				{
					_EnableShowCuHTotalCostValue = value;
					PropertyHasChanged("EnableShowCuHTotalCostValue");
				}
			}
		}
		// ShowCuHUnitPrice property
		protected bool _ShowCuHUnitPrice = true;
		public bool ShowCuHUnitPrice
		{
			get
			{
				return _ShowCuHUnitPrice;
			}
			set
			{
				if (_ShowCuHUnitPrice != value)
				{
					_ShowCuHUnitPrice = value;
					PropertyHasChanged("ShowCuHUnitPrice");
				}
			}
		}
		// EnableShowCuHUnitPrice property
		protected bool _EnableShowCuHUnitPrice = true;
		public bool EnableShowCuHUnitPrice
		{
			get
			{
				return _EnableShowCuHUnitPrice;
			}
			set
			{
				if (_EnableShowCuHUnitPrice != value)
				{
					_EnableShowCuHUnitPrice = value;
					PropertyHasChanged("EnableShowCuHUnitPrice");
				}
			}
		}
		// ShowCuHTotalSalesValue property
		protected bool _ShowCuHTotalSalesValue = true;
		public bool ShowCuHTotalSalesValue
		{
			get
			{
				return _ShowCuHTotalSalesValue;
			}
			set
			{
				if (_ShowCuHTotalSalesValue != value)
				{
					_ShowCuHTotalSalesValue = value;
					PropertyHasChanged("ShowCuHTotalSalesValue");
				}
			}
		}
		// EnableShowCuHTotalSalesValue property
		protected bool _EnableShowCuHTotalSalesValue = true;
		public bool EnableShowCuHTotalSalesValue
		{
			get
			{
				return _EnableShowCuHTotalSalesValue;
			}
			set
			{
				if (_EnableShowCuHTotalSalesValue != value)
				{
					_EnableShowCuHTotalSalesValue = value;
					PropertyHasChanged("EnableShowCuHTotalSalesValue");
				}
			}
		}
		// ShowCuFUnitPrice property
		protected bool _ShowCuFUnitPrice = true;
		public bool ShowCuFUnitPrice
		{
			get
			{
				return _ShowCuFUnitPrice;
			}
			set
			{
				if (_ShowCuFUnitPrice != value)
				{
					_ShowCuFUnitPrice = value;
					PropertyHasChanged("ShowCuFUnitPrice");
				}
			}
		}
		// EnableShowCuFUnitPrice property
		protected bool _EnableShowCuFUnitPrice = true;
		public bool EnableShowCuFUnitPrice
		{
			get
			{
				return _EnableShowCuFUnitPrice;
			}
			set
			{
				if (_EnableShowCuFUnitPrice != value)
				{
					_EnableShowCuFUnitPrice = value;
					PropertyHasChanged("EnableShowCuFUnitPrice");
				}
			}
		}
		// ShowCuFTotalSalesValue property
		protected bool _ShowCuFTotalSalesValue = true;
		public bool ShowCuFTotalSalesValue
		{
			get
			{
				return _ShowCuFTotalSalesValue;
			}
			set
			{
				if (_ShowCuFTotalSalesValue != value)
				{
					_ShowCuFTotalSalesValue = value;
					PropertyHasChanged("ShowCuFTotalSalesValue");
				}
			}
		}
		// EnableShowCuFTotalSalesValue property
		protected bool _EnableShowCuFTotalSalesValue = true;
		public bool EnableShowCuFTotalSalesValue
		{
			get
			{
				return _EnableShowCuFTotalSalesValue;
			}
			set
			{
				if (_EnableShowCuFTotalSalesValue != value)
				{
					_EnableShowCuFTotalSalesValue = value;
					PropertyHasChanged("EnableShowCuFTotalSalesValue");
				}
			}
		}
		
		/// <summary>
		/// Updates the ShownXXX properties to the values of the given collection.
		/// </summary>
		public void UpdateShownColumns(List<int> selectedColumns)
		{
			// Sets every Show flag from its code: 1 is item name and description, 2 is category
			// order, 3 to 12 are the ten custom fields, 13 to 16 are quantities, and 17 to 22 are
			// the cost and price columns. For example, [22, 1, 13] shows those three columns and
			// hides the other nineteen. Unknown codes and duplicates have no effect, and a null
			// list throws.
			ShowItemNameDescription = selectedColumns.Contains(1);
			ShowCategoryOrder = selectedColumns.Contains(2);
			ShowProductCustom1 = selectedColumns.Contains(3);
			ShowProductCustom2 = selectedColumns.Contains(4);
			ShowProductCustom3 = selectedColumns.Contains(5);
			ShowProductCustom4 = selectedColumns.Contains(6);
			ShowProductCustom5 = selectedColumns.Contains(7);
			ShowProductCustom6 = selectedColumns.Contains(8);
			ShowProductCustom7 = selectedColumns.Contains(9);
			ShowProductCustom8 = selectedColumns.Contains(10);
			ShowProductCustom9 = selectedColumns.Contains(11);
			ShowProductCustom10 = selectedColumns.Contains(12);
			ShowQuantityOnHand = selectedColumns.Contains(13);
			ShowQuantitySold = selectedColumns.Contains(14);
			ShowQuantityOnOrder = selectedColumns.Contains(15);
			ShowQuantityAvailable = selectedColumns.Contains(16);
			ShowCuHUnitCost = selectedColumns.Contains(17);
			ShowCuHTotalCostValue = selectedColumns.Contains(18);
			ShowCuHUnitPrice = selectedColumns.Contains(19);
			ShowCuHTotalSalesValue = selectedColumns.Contains(20);
			ShowCuFUnitPrice = selectedColumns.Contains(21);
			ShowCuFTotalSalesValue = selectedColumns.Contains(22);
		}

		/// <summary>
		/// Gets all the visible columns.
		/// </summary>
		public List<int> GetShownColumns()
		{
			// The reverse of UpdateShownColumns. Codes are added in ascending order whatever order
			// was passed in, so UpdateShownColumns([22, 1, 1]) followed by this call returns [1,
			// 22]. If nothing is shown, the list is empty.
			List<int> returnValue = new List<int>();
			if (ShowItemNameDescription)
			{
				returnValue.Add(1);
			}
			if (ShowCategoryOrder)
			{
				returnValue.Add(2);
			}
			if (ShowProductCustom1)
			{
				returnValue.Add(3);
			}
			if (ShowProductCustom2)
			{
				returnValue.Add(4);
			}
			if (ShowProductCustom3)
			{
				returnValue.Add(5);
			}
			if (ShowProductCustom4)
			{
				returnValue.Add(6);
			}
			if (ShowProductCustom5)
			{
				returnValue.Add(7);
			}
			if (ShowProductCustom6)
			{
				returnValue.Add(8);
			}
			if (ShowProductCustom7)
			{
				returnValue.Add(9);
			}
			if (ShowProductCustom8)
			{
				returnValue.Add(10);
			}
			if (ShowProductCustom9)
			{
				returnValue.Add(11);
			}
			if (ShowProductCustom10)
			{
				returnValue.Add(12);
			}
			if (ShowQuantityOnHand)
			{
				returnValue.Add(13);
			}
			if (ShowQuantitySold)
			{
				returnValue.Add(14);
			}
			if (ShowQuantityOnOrder)
			{
				returnValue.Add(15);
			}
			if (ShowQuantityAvailable)
			{
				returnValue.Add(16);
			}
			if (ShowCuHUnitCost)
			{
				returnValue.Add(17);
			}
			if (ShowCuHTotalCostValue)
			{
				returnValue.Add(18);
			}
			if (ShowCuHUnitPrice)
			{
				returnValue.Add(19);
			}
			if (ShowCuHTotalSalesValue)
			{
				returnValue.Add(20);
			}
			if (ShowCuFUnitPrice)
			{
				returnValue.Add(21);
			}
			if (ShowCuFTotalSalesValue)
			{
				returnValue.Add(22);
			}
			return returnValue;
		}
		#region Data Access

		/// <summary>
		/// One logger is shared by all instances. It is named after the concrete
		/// ReportInventorySummaryParam type.
		/// </summary>
		[NonSerialized]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportInventorySummaryParam));

		#region Default constructor

		/// <summary>
		/// Returns the shared parser that the data portal methods use to turn SQL exceptions into
		/// the exceptions they throw. A derived class can override it to supply another parser.
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// This method is called to create a new object.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			// RunLocal makes CSLA run this on the caller's side, not on a data portal server. The
			// constructor has already applied the static defaults, and DoSetDefaultValues can add
			// to them before the rules are checked.
			DoSetDefaultValues();
		ValidationRules.CheckRules();
		}

		/// <summary>
		/// This method is called to set default values when a new object is created.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{

		}
		#endregion


		#region DataPortal_Fetch

		/// <summary>
		/// Holds either an id or a ready SavedReportSettings object, never both. The id constructor
		/// leaves SavedReport null. The settings constructor leaves Id at 0, so delete, which reads
		/// only Id, must be given an id criteria.
		/// </summary>
		[Serializable()]
		protected class Criteria : CriteriaBase
		{
			protected int _id;
			protected SavedReportSettings _savedReport;
			public int Id { get { return _id; } }

			public Criteria(int id) : base(typeof(ReportInventorySummaryParam))
			{
				_id = id;
			}

			public Criteria(SavedReportSettings s) : base(typeof(ReportInventorySummaryParam))
			{
				_savedReport = s;
			}

			public SavedReportSettings SavedReport { get { return _savedReport; } }
		}


		/// <summary>
		/// Exceptions are translated the same way in every data portal method here. A
		/// ServerReturnedException is rethrown as is. A SqlException is replaced by the parser's
		/// result. Anything else is wrapped in a ServerReturnedException that keeps the message and
		/// the original as inner exception. Rules are checked only after a successful load.
		/// </summary>
		protected virtual void DataPortal_Fetch(GenReportInventorySummaryParam.Criteria criteria)
		{
			try
			{
				DataPortal_FetchBody(criteria);
			}
			catch (Exception exc)
			{
				if (exc is Renrenex.Rapid.Base.ServerReturnedException)
				{
					throw;
				}
				else if (exc is System.Data.SqlClient.SqlException)
				{
					throw DataPortal_GetSqlErrorParser().ParseSqlException(exc as System.Data.SqlClient.SqlException, this);
				}
				throw new Renrenex.Rapid.Base.ServerReturnedException(exc.Message, exc);
			}

			ValidationRules.CheckRules();
		}

		protected virtual void DataPortal_FetchBody(GenReportInventorySummaryParam.Criteria criteria)
		{
			SavedReportSettings s;

			// A criteria built from a settings object uses it directly, with no database read.
			// Otherwise the record is fetched by id. Either way, the report type check in
			// UpdateFromSavedReportSettings applies.
			if (criteria.SavedReport == null)
				s = SavedReportSettings.GetSavedReportSettings(criteria.Id);
			else
				s = criteria.SavedReport;

			UpdateFromSavedReportSettings(s);
		}

		#endregion

		#region DataPortal_Insert

		/// <summary>
		/// The TransactionScope attribute makes CSLA wrap the insert in a transaction. Errors are
		/// translated as in DataPortal_Fetch.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
			try
			{
				DataPortal_InsertBody();
			}
			catch (Exception exc)
			{
				if (exc is Renrenex.Rapid.Base.ServerReturnedException)
				{
					throw;
				}
				else if (exc is System.Data.SqlClient.SqlException)
				{
					throw DataPortal_GetSqlErrorParser().ParseSqlException(exc as System.Data.SqlClient.SqlException, this);
				}
				throw new Renrenex.Rapid.Base.ServerReturnedException(exc.Message, exc);
			}
		}

		protected virtual void DataPortal_InsertBody()
		{
			// Builds a new record from the current options and saves it. The instance returned by
			// Save is kept, so the metadata copied back, including the new id, comes from the
			// stored record.
			SavedReportSettings s = GetReportSettings();
			s = s.Save();
			UpdateMetadataFromSavedReportSettings(s);
		}

		#endregion

		#region DataPortal_Update

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try
			{
				DataPortal_UpdateBody();
			}
			catch (Exception exc)
			{
				// Unlike the other methods, this one also lets a Csla.DataPortalException through
				// unchanged, for example one raised by the nested SavedReportSettings save,
				// instead of wrapping it.
				if (exc is Renrenex.Rapid.Base.ServerReturnedException || exc is Csla.DataPortalException)
				{
					throw;
				}
				else if (exc is System.Data.SqlClient.SqlException)
				{
					throw DataPortal_GetSqlErrorParser().ParseSqlException(exc as System.Data.SqlClient.SqlException, this);
				}
				throw new Renrenex.Rapid.Base.ServerReturnedException(exc.Message, exc);
			}
		}

		protected virtual void DataPortal_UpdateBody()
		{
			// The whole load, overwrite and save runs inside a ConnectionManager taken from
			// GetManager and disposed at the end of the block. The existing record is found by
			// _SavedReportSettingsId and overwritten from the current options. Metadata is then
			// copied back from the variable s.
			using (Renrenex.Rapid.Base.ConnectionManager dalManager = Renrenex.Rapid.Base.ConnectionManager.GetManager())
			{

				SavedReportSettings s = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);

				UpdateReportSettings(s);
				s.Save();
				UpdateMetadataFromSavedReportSettings(s);
			}
		}

		#endregion

		#region DataPortal_DeleteSelf

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// Forwards to DataPortal_Delete with an id criteria built from this object's id, so
			// both paths share the same error handling.
			DataPortal_Delete(new GenReportInventorySummaryParam.Criteria(_SavedReportSettingsId));
		}

		#endregion

		#region DataPortal_Delete

		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(GenReportInventorySummaryParam.Criteria criteria)
		{
			// Errors are translated as in DataPortal_Fetch. The TransactionScope attribute makes
			// CSLA wrap the delete in a transaction.
			try
			{
				DataPortal_DeleteBody(criteria);
			}
			catch (Exception exc)
			{
				if (exc is Renrenex.Rapid.Base.ServerReturnedException)
				{
					throw;
				}
				else if (exc is System.Data.SqlClient.SqlException)
				{
					throw DataPortal_GetSqlErrorParser().ParseSqlException(exc as System.Data.SqlClient.SqlException, this);
				}
				throw new Renrenex.Rapid.Base.ServerReturnedException(exc.Message, exc);
			}
		}

		protected virtual void DataPortal_DeleteBody(GenReportInventorySummaryParam.Criteria criteria)
		{
			// Deletes the stored record by criteria.Id only, so a criteria built from a settings
			// object carries an id of 0 here.
			SavedReportSettings.DeleteSavedReportSettings(criteria.Id);
		}

		#endregion

		#endregion

		#endregion
	}
}
