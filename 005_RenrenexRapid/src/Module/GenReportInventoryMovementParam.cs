using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using Renrenex.Rapid;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	#region GenReportInventoryMovementParam

	/// <summary>
	/// GenReportInventoryMovementParam (Dynamic Read Write Report Parameter Class).<br/>
	/// </summary>
	/// <remarks>
	/// The GenReportInventoryMovementParam class uses saved report settings
	/// to store persistent settings.
	/// </remarks>
	[Serializable()]
	public class GenReportInventoryMovementParam : RenrenexBusinessBase<ReportInventoryMovementParam>, Renrenex.Rapid.Base.IReportParam
	{
		#region Private Readonly Fields

		/// <summary>
		/// Logger for this class.
		/// </summary>
		[NonSerialized()]
		protected static readonly log4net.ILog log =
			log4net.LogManager.GetLogger(typeof(Renrenex.Rapid.Module.ReportInventoryMovementParam));

		#endregion

		#region Protected Fields

		/// <summary>
		/// Timestamp of the business object, size 8 to conform with SQL Server timestamp data type
		/// This variable corresponds to the actual timestamp field of the business object
		/// Unlike the native SQL timestamp type, you can copy this value across several objects,
		/// just remember its object-specific.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];

		/// <summary>
		/// Report unique internal identification number.
		/// </summary>
		protected int _SavedReportSettingsId;

		/// <summary>
		/// System unique identification number (or key) of user who most
		/// recently modified the data portion of the record.
		/// </summary>
		protected int _LastModUserId;

		/// <summary>
		/// Identifies the date and time when the underlying data for this
		/// report was last modified.
		/// </summary>
		protected Csla.SmartDate _LastModDttm;

		/// <summary>
		/// Automatically saves the report when the user:
		/// - Loads this report into the report viewer; or
		/// - Runs a new report from the report viewer.
		/// </summary>
		protected bool _IsAutoSave;

		/// <summary>
		/// Defines if the report should be printed in Portrait or Landscape.
		/// </summary>
		protected bool _IsLandscape = false;

		/// <summary>
		/// Report description, short text description of this report.
		/// </summary>
		protected string _ReportDescription = string.Empty;

		/// <summary>
		/// Report description has been manually entered by the user.
		/// </summary>
		protected bool _IsManualDescription = false;

		/// <summary>
		/// Optional. Only display items in this parent category, or null to display all items. .
		/// </summary>
		protected int? _FilterByCategoryId;

		/// <summary>
		/// Optional. Only display movements on products with these identifiers.
		/// </summary>
		protected List<int> _FilterByProdId = new List<int>();

		/// <summary>
		/// Optional. If not null, only display movements on products having this ProductCustom1, which can be an empty string to display movements on products that have a ProductCustom1 value of null or the empty string.
		/// </summary>
		protected string _FilterByProductCustom1 = string.Empty;

		/// <summary>
		/// Optional. If not null, only display movements on products having this ProductCustom2, which can be an empty string to display movements on products that have a ProductCustom2 value of null or the empty string.
		/// </summary>
		protected string _FilterByProductCustom2 = string.Empty;

		/// <summary>
		/// Optional. If not null, only display movements on products having this ProductCustom3, which can be an empty string to display movements on products that have a ProductCustom3 value of null or the empty string.
		/// </summary>
		protected string _FilterByProductCustom3 = string.Empty;

		/// <summary>
		/// Optional. If not null, only display movements on products having this ProductCustom4, which can be an empty string to display movements on products that have a ProductCustom4 value of null or the empty string.
		/// </summary>
		protected string _FilterByProductCustom4 = string.Empty;

		/// <summary>
		/// Optional. If not null, only display movements on products having this ProductCustom5, which can be an empty string to display movements on products that have a ProductCustom5 value of null or the empty string.
		/// </summary>
		protected string _FilterByProductCustom5 = string.Empty;

		/// <summary>
		/// Optional. If not null, only display movements on products having this ProductCustom6, which can be an empty string to display movements on products that have a ProductCustom6 value of null or the empty string.
		/// </summary>
		protected string _FilterByProductCustom6 = string.Empty;

		/// <summary>
		/// Optional. If not null, only display movements on products having this ProductCustom7, which can be an empty string to display movements on products that have a ProductCustom7 value of null or the empty string.
		/// </summary>
		protected string _FilterByProductCustom7 = string.Empty;

		/// <summary>
		/// Optional. If not null, only display movements on products having this ProductCustom8, which can be an empty string to display movements on products that have a ProductCustom8 value of null or the empty string.
		/// </summary>
		protected string _FilterByProductCustom8 = string.Empty;

		/// <summary>
		/// Optional. If not null, only display movements on products having this ProductCustom9, which can be an empty string to display movements on products that have a ProductCustom9 value of null or the empty string.
		/// </summary>
		protected string _FilterByProductCustom9 = string.Empty;

		/// <summary>
		/// Optional. If not null, only display movements on products having this ProductCustom10, which can be an empty string to display movements on products that have a ProductCustom10 value of null or the empty string.
		/// </summary>
		protected string _FilterByProductCustom10 = string.Empty;

		/// <summary>
		/// Optional. Only display movements occurring in this location (or null to display movements occurring in all locations).
		/// </summary>
		protected int? _FilterByInvLocationId;

		/// <summary>
		/// Optional. If not null, only display movements occurring in this sublocation.  The sublocation can be the empty string to display movements occurring in any sublocation, or it can be set to a string followed by the escape character * (asterisk) to allow display of a range of sublocations.  This parameter will be ignored unless FilterByInvLocationsId is set to a specific location.
		/// </summary>
		protected string _FilterByInvSublocation = string.Empty;

		/// <summary>
		/// Filter by date range.
		/// </summary>
		protected DateRange _FilterByInventoryMovementDate = new DateRange();

		/// <summary>
		/// Title that will be printed at the top of the report.
		/// </summary>
		protected string _ReportTitle = string.Empty;

		/// <summary>
		/// Group By.
		/// </summary>
		protected int _GroupBy;

		/// <summary>
		/// Sort By 1.
		/// </summary>
		protected int? _SortBy1;

		/// <summary>
		/// Sort By 2.
		/// </summary>
		protected int? _SortBy2;

		/// <summary>
		/// Sort By 3.
		/// </summary>
		protected int? _SortBy3;

		/// <summary>
		/// Show the full options of the report.
		/// </summary>
		protected bool _ShowFullOptions;

		/// <summary>
		/// Show only these search criteria in the saved report settings.
		/// </summary>
		protected List<int> _ShownSearchCriteria = new List<int>();

		/// <summary>
		/// Show Item Name Description.
		/// </summary>
		protected bool _ShowItemNameDescription = true;
		/// <summary>
		/// Show Item Name Description.
		/// </summary>
		protected bool _EnableShowItemNameDescription = true;

		/// <summary>
		/// Show Product Category Order.
		/// </summary>
		protected bool _ShowCategoryOrder = true;
		/// <summary>
		/// Show Product Category Order.
		/// </summary>
		protected bool _EnableShowCategoryOrder = true;

		/// <summary>
		/// Show Inventory Location.
		/// </summary>
		protected bool _ShowLocation = true;
		/// <summary>
		/// Show Inventory Location.
		/// </summary>
		protected bool _EnableShowLocation = true;

		/// <summary>
		/// Show Inventory Sublocation.
		/// </summary>
		protected bool _ShowSublocation = true;
		/// <summary>
		/// Show Inventory Sublocation.
		/// </summary>
		protected bool _EnableShowSublocation = true;

		/// <summary>
		/// Show Product Custom 01.
		/// </summary>
		protected bool _ShowProductCustom1 = true;
		/// <summary>
		/// Show Product Custom 01.
		/// </summary>
		protected bool _EnableShowProductCustom1 = true;

		/// <summary>
		/// Show Product Custom 02.
		/// </summary>
		protected bool _ShowProductCustom2 = true;
		/// <summary>
		/// Show Product Custom 02.
		/// </summary>
		protected bool _EnableShowProductCustom2 = true;

		/// <summary>
		/// Show Product Custom 03.
		/// </summary>
		protected bool _ShowProductCustom3 = true;
		/// <summary>
		/// Show Product Custom 03.
		/// </summary>
		protected bool _EnableShowProductCustom3 = true;

		/// <summary>
		/// Show Product Custom 04.
		/// </summary>
		protected bool _ShowProductCustom4 = true;
		/// <summary>
		/// Show Product Custom 04.
		/// </summary>
		protected bool _EnableShowProductCustom4 = true;

		/// <summary>
		/// Show Product Custom 05.
		/// </summary>
		protected bool _ShowProductCustom5 = true;
		/// <summary>
		/// Show Product Custom 05.
		/// </summary>
		protected bool _EnableShowProductCustom5 = true;

		/// <summary>
		/// Show Product Custom 06.
		/// </summary>
		protected bool _ShowProductCustom6 = true;
		/// <summary>
		/// Show Product Custom 06.
		/// </summary>
		protected bool _EnableShowProductCustom6 = true;

		/// <summary>
		/// Show Product Custom 07.
		/// </summary>
		protected bool _ShowProductCustom7 = true;
		/// <summary>
		/// Show Product Custom 07.
		/// </summary>
		protected bool _EnableShowProductCustom7 = true;

		/// <summary>
		/// Show Product Custom 08.
		/// </summary>
		protected bool _ShowProductCustom8 = true;
		/// <summary>
		/// Show Product Custom 08.
		/// </summary>
		protected bool _EnableShowProductCustom8 = true;

		/// <summary>
		/// Show Product Custom 09.
		/// </summary>
		protected bool _ShowProductCustom9 = true;
		/// <summary>
		/// Show Product Custom 09.
		/// </summary>
		protected bool _EnableShowProductCustom9 = true;

		/// <summary>
		/// Show Product Custom 10.
		/// </summary>
		protected bool _ShowProductCustom10 = true;
		/// <summary>
		/// Show Product Custom 10.
		/// </summary>
		protected bool _EnableShowProductCustom10 = true;

		/// <summary>
		/// Show Quantity In.
		/// </summary>
		protected bool _ShowQuantityIn = true;
		/// <summary>
		/// Show Quantity In.
		/// </summary>
		protected bool _EnableShowQuantityIn = true;

		/// <summary>
		/// Show Quantity Out.
		/// </summary>
		protected bool _ShowQuantityOut = true;
		/// <summary>
		/// Show Qty on Hand.
		/// </summary>
		protected bool _ShowQtyOnHand = true;
		/// <summary>
		/// Show Quantity Out.
		/// </summary>
		protected bool _EnableShowQuantityOut = true;

		/// <summary>
		/// Show Qty on Hand.
		/// </summary>
		protected bool _EnableShowQtyOnHand = true;

		#endregion

		#region Public Readonly Properties

		/// <summary>
		/// Report unique internal identification number.
		/// </summary>
		/// <value>Integer of length 10.</value>
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int SavedReportSettingsId
		{
			get { return _SavedReportSettingsId; }
		}

		/// <summary>
		/// Timestamp of the business object.
		/// </summary>
		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
		}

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

		public virtual Csla.SmartDate LastModDttm {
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
		/// Report description.  Setting it marks the description as manually entered.
		/// </summary>
		public virtual string ReportDescription {
			get {
				return _ReportDescription;
			}
			set {
				// A null value is stored as an empty string, so the getter never returns null. Any
				// real change sets IsManualDescription to true, and SetAutoDescription relies on
				// this.
				if (value == null)
					value = string.Empty;
				if (_ReportDescription != value) {
					_ReportDescription = value;
					_IsManualDescription = true;
					PropertyHasChanged("ReportDescription");
				}
			}
		}

		/// <summary>
		/// Sets the report description without marking it as manually entered.
		/// </summary>
		protected virtual void SetAutoDescription(string newDescription)
		{
			// The order matters here. The setter first sets IsManualDescription to true, and the
			// next line clears it again. If these two lines were swapped, the description would
			// stay marked as manual.
			this.ReportDescription = newDescription;
			this.IsManualDescription = false;
		}

		public virtual int? FilterByCategoryId {
			get {
				return _FilterByCategoryId;
			}
			set {
				if (_FilterByCategoryId != value) {
					_FilterByCategoryId = value;
					// Filter changes call NonPersistentPropertyHasChanged and not
					// PropertyHasChanged. The filters are stored only inside Data, not as columns
					// of their own.
					NonPersistentPropertyHasChanged("FilterByCategoryId");
				}
			}
		}

		public virtual List<int> FilterByProdId {
			get {
				return _FilterByProdId;
			}
			set {
				// This compares list references only. Setting a different list with the same
				// contents still counts as a change, and changing the current list in place raises
				// no notification at all.
				if (_FilterByProdId != value) {
					_FilterByProdId = value;
					NonPersistentPropertyHasChanged("FilterByProdId");
				}
			}
		}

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

		public virtual int? FilterByInvLocationId {
			get {
				return _FilterByInvLocationId;
			}
			set {
				if (_FilterByInvLocationId != value) {
					_FilterByInvLocationId = value;
					NonPersistentPropertyHasChanged("FilterByInvLocationId");
				}
			}
		}

		public virtual string FilterByInvSublocation {
			get {
				return _FilterByInvSublocation;
			}
			set {
				// The empty string means no sublocation filter, so a null value is turned into
				// that same empty meaning.
				if (value == null)
					value = string.Empty;
				if (_FilterByInvSublocation != value) {
					_FilterByInvSublocation = value;
					NonPersistentPropertyHasChanged("FilterByInvSublocation");
				}
			}
		}

		public virtual DateRange FilterByInventoryMovementDate {
			get {
				return _FilterByInventoryMovementDate;
			}
			set {
				// There is no equality check, so every assignment raises a change notification,
				// even when the same range is assigned again.
				_FilterByInventoryMovementDate = value;
				NonPersistentPropertyHasChanged("FilterByInventoryMovementDate");
			}
		}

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

		/// <summary>
		/// Return a list of the available filter by options.
		/// </summary>
		public virtual List<string> GetFilterByOptions()
		{
			List<string> options = new List<string>();
			options.Add("FilterByCategoryId");
			options.Add("FilterByProdId");
			options.Add("FilterByProductCustom1");
			options.Add("FilterByProductCustom2");
			options.Add("FilterByProductCustom3");
			options.Add("FilterByProductCustom4");
			options.Add("FilterByProductCustom5");
			options.Add("FilterByProductCustom6");
			options.Add("FilterByProductCustom7");
			options.Add("FilterByProductCustom8");
			options.Add("FilterByProductCustom9");
			options.Add("FilterByProductCustom10");
			options.Add("FilterByInvLocationId");
			options.Add("FilterByInvSublocation");
			options.Add("FilterByInventoryMovementDate");

			return options;
		}

		/// <summary>
		/// Return a list of the default displayed filter by options.
		/// </summary>
		public virtual List<string> GetDefaultFilterByOptions()
		{
			List<string> options = new List<string>();

			return options;
		}

		/// <summary>
		/// Updates the passed in SavedReportSettings based upon the current settings
		/// of this object.
		/// </summary>
		public virtual void UpdateReportSettings(SavedReportSettings s)
		{
			s.Name = this.ReportTitle;
			s.Description = this.ReportDescription;
			s.IsManualDescription = this.IsManualDescription;
			s.SoftwareVersion = InFlowConstants.SoftwareVersion;
			// This is the same literal that UpdateFromSavedReportSettings checks, so the two must
			// always be changed together.
			s.ReportType = "InventoryMovement";
			s.IsAutoSave = this.IsAutoSave;
			s.IsLandscape = this.IsLandscape;
			s.ShowFullOptions = this.ShowFullOptions;
			// Data holds the filters, columns, grouping and sort order as XML. The columns above
			// keep only the metadata that can be read without parsing it.
			s.Data = this.ToXml();
		}

		public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
		{
			// Settings that belong to another report type are rejected before anything is copied,
			// so a failed load leaves this object unchanged. The type string must match the one
			// written in UpdateReportSettings.
			if (s.ReportType != "InventoryMovement")
				throw new Renrenex.Rapid.Base.OperationException("Error loading report settings", "Saved report settings have an invalid type");
			// The metadata is loaded first and the XML second, so a ReportTitle, ReportDescription
			// or IsManualDescription stored in the XML replaces the value taken from the record
			// columns.
			UpdateMetadataFromSavedReportSettings(s);
			SavedReportSettingsDeserializer.FromXml(this, s.Data);
		}

		//
		// Used to synchronize the name, description, and other metadata.
		//
		// This method updates the current instance based upon the passed in
		// saved report settings.
		//
		protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s)
		{
			// The backing fields are written directly so that no change notification fires and
			// ReportDescription does not set IsManualDescription to true while loading.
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
		/// Creates new saved report settings from the current settings of this object.
		/// </summary>
		public virtual SavedReportSettings GetReportSettings()
		{
			SavedReportSettings s = SavedReportSettings.NewSavedReportSettings();
			UpdateReportSettings(s);
			return s;
		}

		public virtual String ToXml()
		{
			// The XML is built in memory as UTF-8 and read back with the same encoding, so the
			// returned string matches what was written.
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream()) {
				// The XmlTextWriter is not disposed inside this block, because disposing it would
				// also close the MemoryStream before it is read back.
				System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(ms, System.Text.UTF8Encoding.UTF8);
				writer.WriteStartDocument();
				writer.WriteStartElement("SavedReportSettings");
				SavedReportSettingsDeserializer.WriteXmlProperty(this._FilterByCategoryId, "FilterByCategoryId", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._FilterByProdId, "FilterByProdId", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._FilterByProductCustom1, "FilterByProductCustom1", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._FilterByProductCustom2, "FilterByProductCustom2", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._FilterByProductCustom3, "FilterByProductCustom3", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._FilterByProductCustom4, "FilterByProductCustom4", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._FilterByProductCustom5, "FilterByProductCustom5", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._FilterByProductCustom6, "FilterByProductCustom6", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._FilterByProductCustom7, "FilterByProductCustom7", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._FilterByProductCustom8, "FilterByProductCustom8", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._FilterByProductCustom9, "FilterByProductCustom9", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._FilterByProductCustom10, "FilterByProductCustom10", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._FilterByInvLocationId, "FilterByInvLocationId", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._FilterByInvSublocation, "FilterByInvSublocation", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._FilterByInventoryMovementDate, "FilterByInventoryMovementDate", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ReportTitle, "ReportTitle", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ReportDescription, "ReportDescription", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._IsManualDescription, "IsManualDescription", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._GroupBy, "GroupBy", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._SortBy1, "SortBy1", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._SortBy2, "SortBy2", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._SortBy3, "SortBy3", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShowItemNameDescription, "ShowItemNameDescription", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShowCategoryOrder, "ShowCategoryOrder", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShowLocation, "ShowLocation", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShowSublocation, "ShowSublocation", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShowProductCustom1, "ShowProductCustom1", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShowProductCustom2, "ShowProductCustom2", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShowProductCustom3, "ShowProductCustom3", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShowProductCustom4, "ShowProductCustom4", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShowProductCustom5, "ShowProductCustom5", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShowProductCustom6, "ShowProductCustom6", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShowProductCustom7, "ShowProductCustom7", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShowProductCustom8, "ShowProductCustom8", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShowProductCustom9, "ShowProductCustom9", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShowProductCustom10, "ShowProductCustom10", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShowQuantityIn, "ShowQuantityIn", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShowQuantityOut, "ShowQuantityOut", writer);
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShowQtyOnHand, "ShowQtyOnHand", writer);
				// ShownSearchCriteria is written last. The Enable* flags, LastModUserId,
				// IsAutoSave, IsLandscape and ShowFullOptions are never written to the XML, so
				// they do not survive a round trip through Data. IsAutoSave, IsLandscape and
				// ShowFullOptions travel in the record columns instead.
				SavedReportSettingsDeserializer.WriteXmlProperty(this._ShownSearchCriteria, "ShownSearchCriteria", writer);
				writer.WriteEndElement();
				writer.WriteEndDocument();
				// The writer buffers its output, so it must be flushed before the position is
				// reset. Otherwise ReadToEnd can return a truncated document.
				writer.Flush();
				// The stream is rewound so that ReadToEnd reads from the start of the document and
				// not from the end.
				ms.Position = 0;
				using (System.IO.StreamReader sr = new System.IO.StreamReader(ms, System.Text.UTF8Encoding.UTF8)) {
					return sr.ReadToEnd();
				}
			}
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// This method hooks the PropertyChanged event.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
			PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			// When no handler is supplied, nothing is hooked up, and derived classes can override
			// DoGetPropertyChangedEventHandler to supply one.
			if (handler != null) {
				PropertyChanged += handler;
			}
		}

		/// <summary>
		/// Returns the handler to hook to the PropertyChanged event, or null for none.
		/// </summary>
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		/// <summary>
		/// This method is called after the business object has been deserialized.
		/// </summary>
		/// <param name="context">Serialization context.</param>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			// Event subscriptions are not restored by serialization, so the handler is hooked up
			// again after every deserialize, such as a clone or a return from the data portal.
			AddPropertyChangedHandler();
		}

		#endregion

		#region Authorization Rules

		protected override void AddAuthorizationRules()
		{
		}

		public virtual bool CanAddObject()
		{
			// Anyone, including anonymous/unregistered web users, can create
			// and maintain / edit this type.  Modify this method to restrict or
			// allow certain permissions based on the current user.
			return true;
		}

		public virtual bool CanGetObject()
		{
			// Anyone, including anonymous/unregistered web users, can create
			// and maintain / edit this type.  Modify this method to restrict or
			// allow certain permissions based on the current user.
			return true;
		}

		public virtual bool CanDeleteObject()
		{
			// Anyone, including anonymous/unregistered web users, can create
			// and maintain / edit this type.  Modify this method to restrict or
			// allow certain permissions based on the current user.
			return true;
		}

		public virtual bool CanEditObject()
		{
			// Anyone, including anonymous/unregistered web users, can create
			// and maintain / edit this type.  Modify this method to restrict or
			// allow certain permissions based on the current user.
			return true;
		}

		#endregion

		#region Constructor

		/// <summary>
		/// This constructor is only used by derived classes.
		/// </summary>
		protected GenReportInventoryMovementParam():
			base()
		{
			// Set global default values for class variables
			this.SetStaticDefaultValues();

			// Hook event handler.
			AddPropertyChangedHandler();

			// Runs all the business rules.
			ValidationRules.CheckRules();
		}

		public IReportParam CloneReportParam()
		{
			// The copy comes from Clone, so the source object and the copy have separate fields.
			return this.Clone();
		}

		#endregion

		#region Saving the Business Object

		public override ReportInventoryMovementParam Save()
		{
			GenDoBeforeSave();
			try {
				ReportInventoryMovementParam result = base.Save();
				// GenDoAfterSave is called on the object that Save returns, not on this one. With
				// a remote data portal, these are different instances.
				result.GenDoAfterSave();
				return result;
			} catch (Csla.Validation.ValidationException e) {
				// Store this object, as we may want to display the broken
				// rules or allow the user to correct the problem.
				e.Data["BusinessObject"] = this;
				throw;
			}
		}

		public IReportParam SaveReportParam()
		{
			return this.Save();
		}

		/// <summary>
		/// Called when a business object is being saved.
		/// </summary>
		internal virtual void GenDoBeforeSave()
		{
			// Remember who was the last person to modify the data portion of this record.
			this._LastModUserId = CurrentSession.LoggedInUserId;

			DoBeforeSave();
		}

		/// <summary>
		/// Called after a business object is saved.
		/// </summary>
		internal virtual void GenDoAfterSave()
		{
			DoAfterSave();
		}

		/// <summary>
		/// Hook called before the business object is saved.
		/// </summary>
		internal virtual void DoBeforeSave()
		{
		}

		/// <summary>
		/// Hook called after the business object is saved.
		/// </summary>
		internal virtual void DoAfterSave()
		{
		}

		#endregion

		#region Data Access

		/// <summary>
		/// This method is invoked after the following operations: FETCH only
		/// </summary>
		public virtual void UpdateDataAfterLoading()
		{
			// nothing to do
		}

		/// <summary>
		/// Retrieves the rowset of all broken rule messages.
		/// </summary>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			List<Csla.Validation.BrokenRule> brokenRules = new List<Csla.Validation.BrokenRule>();

			// The broken rules are copied into a new list, so changing the returned list does not
			// affect the object's own rule collection.
			foreach (Csla.Validation.BrokenRule brokenRule in this.BrokenRulesCollection) {
				brokenRules.Add(brokenRule);
			}

			return brokenRules;
		}

		/// <summary>
		/// Adds the business rules for this object.
		/// </summary>
		protected override void AddBusinessRules()
		{
		}

		#endregion

		#region SetStaticDefaultValues()

		/// <summary>
		/// This is mechanism for setting the default value of an object.
		/// It is part of our infrastructure and should not be called directly.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
			// The default title is the display name of the InventoryMovement report.
			_ReportTitle = Renrenex.Rapid.Base.EnumReports.GetEnumDisplay(Renrenex.Rapid.Base.EnumReports.Enum.InventoryMovement);
			// These setters run from the constructor, where the object is still being built. Most
			// of them only match the field initialisers, but the category order and the ten custom
			// columns are turned off here, even though their fields start as true.
			this.ShowItemNameDescription = true;
			this.ShowCategoryOrder = false;
			this.ShowLocation = true;
			this.ShowSublocation = true;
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
			this.ShowQuantityIn = true;
			this.ShowQuantityOut = true;
			this.ShowQtyOnHand = true;
			// GroupBy 2 and SortBy1 1 are the starting choices for grouping and sort order.
			this.GroupBy = 2;
			this.SortBy1 = 1;
			this.IsAutoSave = true;
			this.IsLandscape = false;
			this.ShowFullOptions = false;
		}

		/// <summary>
		/// Returns the current value of the primary key value.
		/// This method is provided to allow an asp.net ObjectDataSource control
		/// to manage object life.
		/// </summary>
		protected override object GetIdValue()
		{
			return _SavedReportSettingsId;
		}

		public bool ShowItemNameDescription {
			get {
				return _ShowItemNameDescription;
			}
			set {
				if (_ShowItemNameDescription != value) {
					_ShowItemNameDescription = value;
					PropertyHasChanged("ShowItemNameDescription");
				}
			}
		}

		public bool EnableShowItemNameDescription {
			get {
				return _EnableShowItemNameDescription;
			}
			set {
				if (_EnableShowItemNameDescription != value) {
					_EnableShowItemNameDescription = value;
					PropertyHasChanged("EnableShowItemNameDescription");
				}
			}
		}

		public bool ShowCategoryOrder {
			get {
				return _ShowCategoryOrder;
			}
			set {
				if (_ShowCategoryOrder != value) {
					_ShowCategoryOrder = value;
					PropertyHasChanged("ShowCategoryOrder");
				}
			}
		}

		public bool EnableShowCategoryOrder {
			get {
				return _EnableShowCategoryOrder;
			}
			set {
				if (_EnableShowCategoryOrder != value) {
					_EnableShowCategoryOrder = value;
					PropertyHasChanged("EnableShowCategoryOrder");
				}
			}
		}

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

		public bool ShowSublocation {
			get {
				return _ShowSublocation;
			}
			set {
				if (_ShowSublocation != value) {
					_ShowSublocation = value;
					PropertyHasChanged("ShowSublocation");
				}
			}
		}

		public bool EnableShowSublocation {
			get {
				return _EnableShowSublocation;
			}
			set {
				if (_EnableShowSublocation != value) {
					_EnableShowSublocation = value;
					PropertyHasChanged("EnableShowSublocation");
				}
			}
		}

		public bool ShowProductCustom1 {
			get {
				return _ShowProductCustom1;
			}
			set {
				if (_ShowProductCustom1 != value) {
					_ShowProductCustom1 = value;
					PropertyHasChanged("ShowProductCustom1");
				}
			}
		}

		public bool EnableShowProductCustom1 {
			get {
				return _EnableShowProductCustom1;
			}
			set {
				if (_EnableShowProductCustom1 != value) {
					_EnableShowProductCustom1 = value;
					PropertyHasChanged("EnableShowProductCustom1");
				}
			}
		}

		public bool ShowProductCustom2 {
			get {
				return _ShowProductCustom2;
			}
			set {
				if (_ShowProductCustom2 != value) {
					_ShowProductCustom2 = value;
					PropertyHasChanged("ShowProductCustom2");
				}
			}
		}

		public bool EnableShowProductCustom2 {
			get {
				return _EnableShowProductCustom2;
			}
			set {
				if (_EnableShowProductCustom2 != value) {
					_EnableShowProductCustom2 = value;
					PropertyHasChanged("EnableShowProductCustom2");
				}
			}
		}

		public bool ShowProductCustom3 {
			get {
				return _ShowProductCustom3;
			}
			set {
				if (_ShowProductCustom3 != value) {
					_ShowProductCustom3 = value;
					PropertyHasChanged("ShowProductCustom3");
				}
			}
		}

		public bool EnableShowProductCustom3 {
			get {
				return _EnableShowProductCustom3;
			}
			set {
				if (_EnableShowProductCustom3 != value) {
					_EnableShowProductCustom3 = value;
					PropertyHasChanged("EnableShowProductCustom3");
				}
			}
		}

		public bool ShowProductCustom4 {
			get {
				return _ShowProductCustom4;
			}
			set {
				if (_ShowProductCustom4 != value) {
					_ShowProductCustom4 = value;
					PropertyHasChanged("ShowProductCustom4");
				}
			}
		}

		public bool EnableShowProductCustom4 {
			get {
				return _EnableShowProductCustom4;
			}
			set {
				if (_EnableShowProductCustom4 != value) {
					_EnableShowProductCustom4 = value;
					PropertyHasChanged("EnableShowProductCustom4");
				}
			}
		}

		public bool ShowProductCustom5 {
			get {
				return _ShowProductCustom5;
			}
			set {
				if (_ShowProductCustom5 != value) {
					_ShowProductCustom5 = value;
					PropertyHasChanged("ShowProductCustom5");
				}
			}
		}

		public bool EnableShowProductCustom5 {
			get {
				return _EnableShowProductCustom5;
			}
			set {
				if (_EnableShowProductCustom5 != value) {
					_EnableShowProductCustom5 = value;
					PropertyHasChanged("EnableShowProductCustom5");
				}
			}
		}

		public bool ShowProductCustom6 {
			get {
				return _ShowProductCustom6;
			}
			set {
				if (_ShowProductCustom6 != value) {
					_ShowProductCustom6 = value;
					PropertyHasChanged("ShowProductCustom6");
				}
			}
		}

		public bool EnableShowProductCustom6 {
			get {
				return _EnableShowProductCustom6;
			}
			set {
				if (_EnableShowProductCustom6 != value) {
					_EnableShowProductCustom6 = value;
					PropertyHasChanged("EnableShowProductCustom6");
				}
			}
		}

		public bool ShowProductCustom7 {
			get {
				return _ShowProductCustom7;
			}
			set {
				if (_ShowProductCustom7 != value) {
					_ShowProductCustom7 = value;
					PropertyHasChanged("ShowProductCustom7");
				}
			}
		}

		public bool EnableShowProductCustom7 {
			get {
				return _EnableShowProductCustom7;
			}
			set {
				if (_EnableShowProductCustom7 != value) {
					_EnableShowProductCustom7 = value;
					PropertyHasChanged("EnableShowProductCustom7");
				}
			}
		}

		public bool ShowProductCustom8 {
			get {
				return _ShowProductCustom8;
			}
			set {
				if (_ShowProductCustom8 != value) {
					_ShowProductCustom8 = value;
					PropertyHasChanged("ShowProductCustom8");
				}
			}
		}

		public bool EnableShowProductCustom8 {
			get {
				return _EnableShowProductCustom8;
			}
			set {
				if (_EnableShowProductCustom8 != value) {
					_EnableShowProductCustom8 = value;
					PropertyHasChanged("EnableShowProductCustom8");
				}
			}
		}

		public bool ShowProductCustom9 {
			get {
				return _ShowProductCustom9;
			}
			set {
				if (_ShowProductCustom9 != value) {
					_ShowProductCustom9 = value;
					PropertyHasChanged("ShowProductCustom9");
				}
			}
		}

		public bool EnableShowProductCustom9 {
			get {
				return _EnableShowProductCustom9;
			}
			set {
				if (_EnableShowProductCustom9 != value) {
					_EnableShowProductCustom9 = value;
					PropertyHasChanged("EnableShowProductCustom9");
				}
			}
		}

		public bool ShowProductCustom10 {
			get {
				return _ShowProductCustom10;
			}
			set {
				if (_ShowProductCustom10 != value) {
					_ShowProductCustom10 = value;
					PropertyHasChanged("ShowProductCustom10");
				}
			}
		}

		public bool EnableShowProductCustom10 {
			get {
				return _EnableShowProductCustom10;
			}
			set {
				if (_EnableShowProductCustom10 != value) {
					_EnableShowProductCustom10 = value;
					PropertyHasChanged("EnableShowProductCustom10");
				}
			}
		}

		public bool ShowQuantityIn {
			get {
				return _ShowQuantityIn;
			}
			set {
				if (_ShowQuantityIn != value) {
					_ShowQuantityIn = value;
					PropertyHasChanged("ShowQuantityIn");
				}
			}
		}

		public bool EnableShowQuantityIn {
			get {
				return _EnableShowQuantityIn;
			}
			set {
				if (_EnableShowQuantityIn != value) {
					_EnableShowQuantityIn = value;
					PropertyHasChanged("EnableShowQuantityIn");
				}
			}
		}

		public bool ShowQuantityOut {
			get {
				return _ShowQuantityOut;
			}
			set {
				if (_ShowQuantityOut != value) {
					_ShowQuantityOut = value;
					PropertyHasChanged("ShowQuantityOut");
				}
			}
		}

		public bool EnableShowQuantityOut {
			get {
				return _EnableShowQuantityOut;
			}
			set {
				if (_EnableShowQuantityOut != value) {
					_EnableShowQuantityOut = value;
					PropertyHasChanged("EnableShowQuantityOut");
				}
			}
		}

		public bool ShowQtyOnHand {
			get {
				return _ShowQtyOnHand;
			}
			set {
				if (_ShowQtyOnHand != value) {
					_ShowQtyOnHand = value;
					PropertyHasChanged("ShowQtyOnHand");
				}
			}
		}

		public bool EnableShowQtyOnHand {
			get {
				return _EnableShowQtyOnHand;
			}
			set {
				if (_EnableShowQtyOnHand != value) {
					_EnableShowQtyOnHand = value;
					PropertyHasChanged("EnableShowQtyOnHand");
				}
			}
		}

		#endregion

		#region Columns to Display

		public void UpdateShownColumns(List<int> selectedColumns)
		{
			// The column numbers 1 to 17 must match GetShownColumns exactly. Any number not in the
			// list turns that column off, and an empty list hides every column.
			this.ShowItemNameDescription = selectedColumns.Contains(1);
			this.ShowCategoryOrder = selectedColumns.Contains(2);
			this.ShowLocation = selectedColumns.Contains(3);
			this.ShowSublocation = selectedColumns.Contains(4);
			this.ShowProductCustom1 = selectedColumns.Contains(5);
			this.ShowProductCustom2 = selectedColumns.Contains(6);
			this.ShowProductCustom3 = selectedColumns.Contains(7);
			this.ShowProductCustom4 = selectedColumns.Contains(8);
			this.ShowProductCustom5 = selectedColumns.Contains(9);
			this.ShowProductCustom6 = selectedColumns.Contains(10);
			this.ShowProductCustom7 = selectedColumns.Contains(11);
			this.ShowProductCustom8 = selectedColumns.Contains(12);
			this.ShowProductCustom9 = selectedColumns.Contains(13);
			this.ShowProductCustom10 = selectedColumns.Contains(14);
			this.ShowQuantityIn = selectedColumns.Contains(15);
			this.ShowQuantityOut = selectedColumns.Contains(16);
			this.ShowQtyOnHand = selectedColumns.Contains(17);
		}

		public List<int> GetShownColumns()
		{
			// The numbers are added in ascending order. Each one appears at most once and only for
			// a column that is shown, so passing this result to UpdateShownColumns keeps the same
			// settings.
			List<int> columns = new List<int>();
			if (this.ShowItemNameDescription)
				columns.Add(1);
			if (this.ShowCategoryOrder)
				columns.Add(2);
			if (this.ShowLocation)
				columns.Add(3);
			if (this.ShowSublocation)
				columns.Add(4);
			if (this.ShowProductCustom1)
				columns.Add(5);
			if (this.ShowProductCustom2)
				columns.Add(6);
			if (this.ShowProductCustom3)
				columns.Add(7);
			if (this.ShowProductCustom4)
				columns.Add(8);
			if (this.ShowProductCustom5)
				columns.Add(9);
			if (this.ShowProductCustom6)
				columns.Add(10);
			if (this.ShowProductCustom7)
				columns.Add(11);
			if (this.ShowProductCustom8)
				columns.Add(12);
			if (this.ShowProductCustom9)
				columns.Add(13);
			if (this.ShowProductCustom10)
				columns.Add(14);
			if (this.ShowQuantityIn)
				columns.Add(15);
			if (this.ShowQuantityOut)
				columns.Add(16);
			if (this.ShowQtyOnHand)
				columns.Add(17);
			return columns;
		}

		/// <summary>
		/// Show only these search criteria in the saved report settings.
		/// </summary>
		public List<int> ShownSearchCriteria {
			get {
				return _ShownSearchCriteria;
			}
			set {
				_ShownSearchCriteria = value;
			}
		}

		public bool ShowFullOptions {
			get {
				return this._ShowFullOptions;
			}
			set {
				this._ShowFullOptions = value;
			}
		}

		/// <summary>
		/// Return the data portal error parser for this generated object.
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return Renrenex.Rapid.Base.SqlErrorParser.PublicInstance;
		}

		#endregion

		#region Data Access Portal Methods

		/// <summary>
		/// This method is called when a new business object is being created.
		/// </summary>
		[Csla.RunLocal()]
		protected override void DataPortal_Create()
		{
			// Set default values.
			DoSetDefaultValues();
			// Runs all the business rules.
			ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues()
		{
		}

		/// <summary>
		/// This method is called when a business object needs to be filled
		/// with data from a data store.
		/// </summary>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try {
				DataPortal_FetchBody(criteria);
			} catch (Exception e) {
				// Exceptions that the server already returned pass through unchanged. SQL errors
				// are translated by the parser, and any other error is wrapped so the caller
				// always gets a ServerReturnedException.
				if (e is Renrenex.Rapid.Base.ServerReturnedException)
					throw;
				if (e is System.Data.SqlClient.SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(e as System.Data.SqlClient.SqlException, this);
				throw new Renrenex.Rapid.Base.ServerReturnedException(e.Message, e);
			}
			// Runs all the business rules.
			ValidationRules.CheckRules();
		}
		
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			SavedReportSettings s = criteria.SavedReport;
			// A Criteria built from a SavedReportSettings leaves Id at zero, and one built from an
			// id leaves SavedReport null. A record that is passed in is used as is, and only
			// otherwise is it looked up by Id.
			if (s == null)
				s = SavedReportSettings.GetSavedReportSettings(criteria.Id);
			UpdateFromSavedReportSettings(s);
		}

		/// <summary>
		/// This method is called when a business object needs to be
		/// created/inserted into a data store.
		/// </summary>
		[Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
			try {
				DataPortal_InsertBody();
			} catch (Exception e) {
				if (e is Renrenex.Rapid.Base.ServerReturnedException)
					throw;
				if (e is System.Data.SqlClient.SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(e as System.Data.SqlClient.SqlException, this);
				throw new Renrenex.Rapid.Base.ServerReturnedException(e.Message, e);
			}
		}

		protected virtual void DataPortal_InsertBody()
		{
			SavedReportSettings s = this.GetReportSettings();
			s = s.Save();
			// After the insert the new record's id is copied back into _SavedReportSettingsId.
			// Later updates and deletes depend on this, because they find the record only through
			// that id.
			UpdateMetadataFromSavedReportSettings(s);
		}

		/// <summary>
		/// This method is called when a business obect needs to be
		/// updated in the data store.
		/// </summary>
		[Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try {
				DataPortal_UpdateBody();
			} catch (Exception e) {
				// Csla.DataPortalException is rethrown unchanged only here, because the nested
				// s.Save() can fail with one and it should not be wrapped a second time. Fetch,
				// insert and delete do not list it, so there it would be wrapped in a
				// ServerReturnedException.
				if ((e is Renrenex.Rapid.Base.ServerReturnedException) || (e is Csla.DataPortalException))
					throw;
				if (e is System.Data.SqlClient.SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(e as System.Data.SqlClient.SqlException, this);
				throw new Renrenex.Rapid.Base.ServerReturnedException(e.Message, e);
			}
		}

		protected virtual void DataPortal_UpdateBody()
		{
			using (Renrenex.Rapid.Base.ConnectionManager cMgr = Renrenex.Rapid.Base.ConnectionManager.GetManager()) {
				// The stored record is reloaded and then overwritten from this object, so only the
				// fields set by UpdateReportSettings change and the rest of the record keeps its
				// stored values. If _SavedReportSettingsId was never set by a fetch or insert,
				// this looks up id zero.
				SavedReportSettings s = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);
				UpdateReportSettings(s);
				s.Save();
				// The metadata is copied back after saving so that the id, last-modified user and
				// date written by the save show up on this object. Without it the next update
				// would work with stale values.
				UpdateMetadataFromSavedReportSettings(s);
			}
		}

		/// <summary>
		/// This method is called when a business object needs to be removed
		/// from a data store.
		/// </summary>
		[Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// The delete removes the record through the stored id, so an object that was never
			// saved or fetched passes id zero here.
			Criteria criteria = new Criteria(_SavedReportSettingsId);
			DataPortal_Delete(criteria);
		}
		
		/// <summary>
		/// This method is called when a business object needs to be removed
		/// from a data store.
		/// </summary>
		[Csla.Transactional(Csla.TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria)
		{
			try {
				DataPortal_DeleteBody(criteria);
			} catch (Exception e) {
				if (e is Renrenex.Rapid.Base.ServerReturnedException)
					throw;
				if (e is System.Data.SqlClient.SqlException)
					throw DataPortal_GetSqlErrorParser().ParseSqlException(e as System.Data.SqlClient.SqlException, this);
				throw new Renrenex.Rapid.Base.ServerReturnedException(e.Message, e);
			}
		}

		protected virtual void DataPortal_DeleteBody(Criteria criteria)
		{
			GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
		}

		/// <summary>
		/// Criteria for selecting ReportInventoryMovementParam.
		/// </summary>
		[Serializable()]
		protected class Criteria : Csla.CriteriaBase
		{
			/// <summary>
			/// This stays zero when the criteria is built from a SavedReportSettings.
			/// </summary>
			public int Id { get { return this._id; } }
			protected int _id;

			public Criteria(int id) : base(typeof(ReportInventoryMovementParam))
			{
				this._id = id;
			}

			public Criteria(SavedReportSettings s) : base(typeof(ReportInventoryMovementParam))
			{
				this._savedReport = s;
			}

			public SavedReportSettings SavedReport { get { return this._savedReport; } }
			protected SavedReportSettings _savedReport;
		}

		#endregion
	}

	#endregion
}
