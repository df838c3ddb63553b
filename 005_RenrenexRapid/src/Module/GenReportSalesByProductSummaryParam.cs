/*
 * Holds the settings of a sales-by-product summary report as a CSLA business object: filters,
 * grouping and sorting choices, column visibility flags and save metadata. Persistence goes
 * through a SavedReportSettings record. UpdateReportSettings copies metadata into that record and
 * packs the report-specific values into XML with ToXml. UpdateFromSavedReportSettings checks the
 * report type, copies metadata back into fields and hands the XML to
 * SavedReportSettingsDeserializer. The DataPortal methods fetch, insert, update and delete by
 * calling those two conversions, and Save stamps the current user before the data portal call.
 * Column visibility can also be driven by the numeric codes 1 to 19 through UpdateShownColumns and
 * GetShownColumns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.Serialization;

using Csla;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module {

	/// <summary>
	/// Generic base over the concrete type named in its argument, so Save, Clone and the Criteria
	/// class all produce or target ReportSalesByProductSummaryParam rather than this class itself.
	/// </summary>
	[Serializable]
	public class GenReportSalesByProductSummaryParam : RenrenexBusinessBase<ReportSalesByProductSummaryParam>, IReportParam
	{
		#region Protected fields
		/// <summary>
		/// The logger is keyed by the concrete report type, not by this class, so its output is
		/// grouped under that name.
		/// </summary>
		[NonSerialized]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportSalesByProductSummaryParam));

		/// <summary>
		/// Key of the backing SavedReportSettings record; stays 0 on a new object until
		/// UpdateMetadataFromSavedReportSettings copies in the id of a saved record.
		/// </summary>
		protected int _SavedReportSettingsId;
		protected int _LastModUserId;
		protected SmartDate _LastModDttm;
		protected bool _IsAutoSave;
		protected bool _IsLandscape;

		protected byte[] _Timestamp = new byte[8];
		protected string _ReportDescription = string.Empty;

		/// <summary>
		/// The three list filters start as empty lists rather than null, so ToXml and callers can
		/// read them on a new object without a null check.
		/// </summary>
		protected List<int> _FilterByOrderStatus = new List<int>();
		protected DateRange _FilterByInvoiceDate = new DateRange();
		/// <summary>
		/// Nullable ids and sort keys use null for "no choice made"; SortBy1 is later set to 1 by
		/// SetStaticDefaultValues.
		/// </summary>
		protected int? _FilterBySoLocationId = null;
		protected string _FilterBySoCustom1 = string.Empty;
		protected string _FilterBySoCustom2 = string.Empty;
		protected string _FilterBySoCustom3 = string.Empty;
		protected List<int> _FilterByPoStatus = new List<int>();
		protected int? _FilterByPoLocationId = null;
		protected string _FilterByPoCustom1 = string.Empty;
		protected string _FilterByPoCustom2 = string.Empty;
		protected string _FilterByPoCustom3 = string.Empty;
		protected int? _FilterByCategoryId = null;
		protected List<int> _FilterByProdId = new List<int>();
		protected string _FilterByProductCustom1 = string.Empty;
		protected string _FilterByProductCustom2 = string.Empty;
		protected string _FilterByProductCustom3 = string.Empty;
		protected string _FilterByProductCustom4 = string.Empty;
		protected string _FilterByProductCustom5 = string.Empty;
		protected string _FilterByProductCustom6 = string.Empty;
		protected string _FilterByProductCustom7 = string.Empty;
		protected string _FilterByProductCustom8 = string.Empty;
		protected string _FilterByProductCustom9 = string.Empty;
		protected string _FilterByProductCustom10 = string.Empty;
		protected string _ReportTitle = string.Empty;
		protected bool _IsManualDescription;
		protected int _GroupBy;
		protected int? _SortBy1 = null;
		protected int? _SortBy2 = null;
		protected int? _SortBy3 = null;
		/// <summary>
		/// Holds whatever list the caller assigns; it is written to XML as ShownSearchCriteria but
		/// raises no change notification.
		/// </summary>
		protected List<int> _ShownSearchCriteria = new List<int>();
		protected bool _ShowFullOptions;
		/// <summary>
		/// All Show* and EnableShow* flags start true here, but the constructor's
		/// SetStaticDefaultValues turns most Show* flags off again; only the Enable* flags keep
		/// these initial values.
		/// </summary>
		protected bool _ShowItemNameDescription = true;
		protected bool _EnableShowItemNameDescription = true;
		protected bool _ShowCategoryOrder = true;
		protected bool _EnableShowCategoryOrder = true;
		protected bool _ShowProductCustom1 = true;
		protected bool _EnableShowProductCustom1 = true;
		protected bool _ShowProductCustom2 = true;
		protected bool _EnableShowProductCustom2 = true;
		protected bool _ShowProductCustom3 = true;
		protected bool _EnableShowProductCustom3 = true;
		protected bool _ShowProductCustom4 = true;
		protected bool _EnableShowProductCustom4 = true;
		protected bool _ShowProductCustom5 = true;
		protected bool _EnableShowProductCustom5 = true;
		protected bool _ShowProductCustom6 = true;
		protected bool _EnableShowProductCustom6 = true;
		protected bool _ShowProductCustom7 = true;
		protected bool _EnableShowProductCustom7 = true;
		protected bool _ShowProductCustom8 = true;
		protected bool _EnableShowProductCustom8 = true;
		protected bool _ShowProductCustom9 = true;
		protected bool _EnableShowProductCustom9 = true;
		protected bool _ShowProductCustom10 = true;
		protected bool _EnableShowProductCustom10 = true;
		protected bool _ShowSalesQuantity = true;
		protected bool _EnableShowSalesQuantity = true;
		protected bool _ShowCuHSalesRevenue = true;
		protected bool _EnableShowCuHSalesRevenue = true;
		protected bool _ShowCuHCostOfGoodsSold = true;
		protected bool _EnableShowCuHCostOfGoodsSold = true;
		protected bool _ShowCuHSalesProfit = true;
		protected bool _EnableShowCuHSalesProfit = true;
		protected bool _ShowPurchaseQuantity = true;
		protected bool _EnableShowPurchaseQuantity = true;
		protected bool _ShowCuHPurchaseSubtotal = true;
		protected bool _EnableShowCuHPurchaseSubtotal = true;
		protected bool _ShowCuHTotalProfit = true;
		protected bool _EnableShowCuHTotalProfit = true;
		#endregion
		#region Property override methods
		/// <summary>
		/// Marked as primary key and identity for data-binding tools; it is read-only, so it
		/// changes only through UpdateMetadataFromSavedReportSettings.
		/// </summary>
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int SavedReportSettingsId {
			get { return (_SavedReportSettingsId); }
		}

		/// <summary>
		/// Getter only; this class never writes to the array after it is allocated.
		/// </summary>
		public virtual byte[] Timestamp {
			get { return(_Timestamp); }
		}

		/// <summary>
		/// Metadata setters such as this one call PropertyHasChanged, unlike the filter setters
		/// further down, which call NonPersistentPropertyHasChanged. The equality check keeps an
		/// unchanged value from raising a notification.
		/// </summary>
		public virtual int LastModUserId {
			get { return (_LastModUserId); }
			set {
				if (_LastModUserId != value) {
					_LastModUserId = value;
					PropertyHasChanged("LastModUserId");
				}
			}
		}

		public virtual SmartDate LastModDttm {
			get { return (_LastModDttm); }
			set {
				if (_LastModDttm != value) {
					_LastModDttm = value;
					PropertyHasChanged("LastModDttm");
				}
			}
		}

		public virtual bool IsAutoSave {
			get { return (_IsAutoSave); }
			set {
				if (_IsAutoSave != value) {
					_IsAutoSave = value;
					PropertyHasChanged("IsAutoSave");
				}
			}
		}

		public virtual bool IsLandscape {
			get { return (_IsLandscape); }
			set {
				if (_IsLandscape != value) {
					_IsLandscape = value;
					PropertyHasChanged("IsLandscape");
				}
			}
		}

		/// <summary>
		/// File description
		/// </summary>
		public virtual string ReportDescription {
			get { return(_ReportDescription); }
			set {
				// Null is normalised first, so assigning null to a description that is already
				// empty counts as no change and leaves the flag alone.
				if (value == null) value = string.Empty;
				if (_ReportDescription != value) {
					_ReportDescription = value;
					_IsManualDescription = true;	//implicit setting of IsManualDescription flag
					PropertyHasChanged("ReportDescription");
				}
			}
		}

		/// <summary>
		/// Changes ReportDescription, but does not set the IsManualDescription flag to true
		/// </summary>
		/// <param name="newDescription"></param>
		protected virtual void SetAutoDescription(string newDescription)
		{
			this.ReportDescription = newDescription;
			this.IsManualDescription = false;
		}


		/// <summary>
		/// The list setters compare references, not contents. Assigning a new list with the same
		/// numbers still notifies, while adding to or removing from the current list in place
		/// raises nothing.
		/// </summary>
		public virtual List<int> FilterByOrderStatus {
			get { return(_FilterByOrderStatus); }
			set {
				if (!object.ReferenceEquals(_FilterByOrderStatus, value)) {
					_FilterByOrderStatus = value;
					NonPersistentPropertyHasChanged("FilterByOrderStatus");
				}
			}
		}

		/// <summary>
		/// Unlike the other setters there is no equality check, so every assignment notifies, even
		/// assigning the same DateRange instance again.
		/// </summary>
		public virtual DateRange FilterByInvoiceDate {
			get { return(_FilterByInvoiceDate); }
			set {
				_FilterByInvoiceDate = value;
				NonPersistentPropertyHasChanged("FilterByInvoiceDate");
			}
		}

		public virtual int? FilterBySoLocationId {
			get { return(_FilterBySoLocationId); }
			set {
				if (_FilterBySoLocationId != value) {
					_FilterBySoLocationId = value;
					NonPersistentPropertyHasChanged("FilterBySoLocationId");
				}
			}
		}

		/// <summary>
		/// The custom-text filters all normalise null to an empty string, so readers and ToXml
		/// never see null here; clearing a filter means assigning null or an empty string.
		/// </summary>
		public virtual string FilterBySoCustom1 {
			get { return(_FilterBySoCustom1); }
			set {
				if (value == null) value = string.Empty;
				if (_FilterBySoCustom1 != value) {
					_FilterBySoCustom1 = value;
					NonPersistentPropertyHasChanged("FilterBySoCustom1");
				}
			}
		}

		public virtual string FilterBySoCustom2 {
			get { return(_FilterBySoCustom2); }
			set {
				if (value == null) value = string.Empty;
				if (_FilterBySoCustom2 != value) {
					_FilterBySoCustom2 = value;
					NonPersistentPropertyHasChanged("FilterBySoCustom2");
				}
			}
		}

		public virtual string FilterBySoCustom3 {
			get { return(_FilterBySoCustom3); }
			set {
				if (value == null) value = string.Empty;
				if (_FilterBySoCustom3 != value) {
					_FilterBySoCustom3 = value;
					NonPersistentPropertyHasChanged("FilterBySoCustom3");
				}
			}
		}

		public virtual List<int> FilterByPoStatus {
			get { return(_FilterByPoStatus); }
			set {
				if (!object.ReferenceEquals(_FilterByPoStatus, value)) {
					_FilterByPoStatus = value;
					NonPersistentPropertyHasChanged("FilterByPoStatus");
				}
			}
		}

		public virtual int? FilterByPoLocationId {
			get { return(_FilterByPoLocationId); }
			set {
				if (_FilterByPoLocationId != value) {
					_FilterByPoLocationId = value;
					NonPersistentPropertyHasChanged("FilterByPoLocationId");
				}
			}
		}

		public virtual string FilterByPoCustom1 {
			get { return(_FilterByPoCustom1); }
			set {
				if (value == null) value = string.Empty;
				if (_FilterByPoCustom1 != value) {
					_FilterByPoCustom1 = value;
					NonPersistentPropertyHasChanged("FilterByPoCustom1");
				}
			}
		}

		public virtual string FilterByPoCustom2 {
			get { return(_FilterByPoCustom2); }
			set {
				if (value == null) value = string.Empty;
				if (_FilterByPoCustom2 != value) {
					_FilterByPoCustom2 = value;
					NonPersistentPropertyHasChanged("FilterByPoCustom2");
				}
			}
		}

		public virtual string FilterByPoCustom3 {
			get { return(_FilterByPoCustom3); }
			set {
				if (value == null) value = string.Empty;
				if (_FilterByPoCustom3 != value) {
					_FilterByPoCustom3 = value;
					NonPersistentPropertyHasChanged("FilterByPoCustom3");
				}
			}
		}

		public virtual int? FilterByCategoryId {
			get { return(_FilterByCategoryId); }
			set {
				if (_FilterByCategoryId != value) {
					_FilterByCategoryId = value;
					NonPersistentPropertyHasChanged("FilterByCategoryId");
				}
			}
		}

		public virtual List<int> FilterByProdId {
			get { return(_FilterByProdId); }
			set {
				if (!object.ReferenceEquals(_FilterByProdId, value)) {
					_FilterByProdId = value;
					NonPersistentPropertyHasChanged("FilterByProdId");
				}
			}
		}

		public virtual string FilterByProductCustom1 {
			get { return(_FilterByProductCustom1); }
			set {
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom1 != value) {
					_FilterByProductCustom1 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom1");
				}
			}
		}

		public virtual string FilterByProductCustom2 {
			get { return(_FilterByProductCustom2); }
			set {
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom2 != value) {
					_FilterByProductCustom2 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom2");
				}
			}
		}

		public virtual string FilterByProductCustom3 {
			get { return(_FilterByProductCustom3); }
			set {
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom3 != value) {
					_FilterByProductCustom3 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom3");
				}
			}
		}

		public virtual string FilterByProductCustom4 {
			get { return(_FilterByProductCustom4); }
			set {
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom4 != value) {
					_FilterByProductCustom4 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom4");
				}
			}
		}

		public virtual string FilterByProductCustom5 {
			get { return(_FilterByProductCustom5); }
			set {
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom5 != value) {
					_FilterByProductCustom5 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom5");
				}
			}
		}

		public virtual string FilterByProductCustom6 {
			get { return(_FilterByProductCustom6); }
			set {
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom6 != value) {
					_FilterByProductCustom6 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom6");
				}
			}
		}

		public virtual string FilterByProductCustom7 {
			get { return(_FilterByProductCustom7); }
			set {
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom7 != value) {
					_FilterByProductCustom7 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom7");
				}
			}
		}

		public virtual string FilterByProductCustom8 {
			get { return(_FilterByProductCustom8); }
			set {
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom8 != value) {
					_FilterByProductCustom8 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom8");
				}
			}
		}

		public virtual string FilterByProductCustom9 {
			get { return(_FilterByProductCustom9); }
			set {
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom9 != value) {
					_FilterByProductCustom9 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom9");
				}
			}
		}

		public virtual string FilterByProductCustom10 {
			get { return(_FilterByProductCustom10); }
			set {
				if (value == null) value = string.Empty;
				if (_FilterByProductCustom10 != value) {
					_FilterByProductCustom10 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom10");
				}
			}
		}

		public virtual string ReportTitle {
			get { return(_ReportTitle); }
			set {
				if (value == null) value = string.Empty;
				if (_ReportTitle != value) {
					_ReportTitle = value;
					NonPersistentPropertyHasChanged("ReportTitle");
				}
			}
		}

		/// <summary>
		/// Normally changed indirectly: the ReportDescription setter sets it to true and
		/// SetAutoDescription sets it back to false.
		/// </summary>
		public virtual bool IsManualDescription {
			get { return(_IsManualDescription); }
			set {
				if (_IsManualDescription != value) {
					_IsManualDescription = value;
					NonPersistentPropertyHasChanged("IsManualDescription");
				}
			}
		}

		/// <summary>
		/// An integer code whose meaning is defined outside this class; SetStaticDefaultValues
		/// starts it at 1.
		/// </summary>
		public virtual int GroupBy {
			get { return(_GroupBy); }
			set {
				if (_GroupBy != value) {
					_GroupBy = value;
					NonPersistentPropertyHasChanged("GroupBy");
				}
			}
		}

		public virtual int? SortBy1 {
			get { return(_SortBy1); }
			set {
				if (_SortBy1 != value) {
					_SortBy1 = value;
					NonPersistentPropertyHasChanged("SortBy1");
				}
			}
		}

		public virtual int? SortBy2 {
			get { return(_SortBy2); }
			set {
				if (_SortBy2 != value) {
					_SortBy2 = value;
					NonPersistentPropertyHasChanged("SortBy2");
				}
			}
		}

		public virtual int? SortBy3 {
			get { return(_SortBy3); }
			set {
				if (_SortBy3 != value) {
					_SortBy3 = value;
					NonPersistentPropertyHasChanged("SortBy3");
				}
			}
		}

	    /// <summary>
	    /// A plain pass-through property: no null handling and no change notification, unlike the
	    /// properties above.
	    /// </summary>
	    public List<int> ShownSearchCriteria
	    {
	      get { return _ShownSearchCriteria; }
	      set { _ShownSearchCriteria = value; }
	    }

	    /// <summary>
	    /// Also raises no notification. It is persisted as a SavedReportSettings field, not inside
	    /// the XML data.
	    /// </summary>
	    public bool ShowFullOptions
	    {
	      get { return _ShowFullOptions; }
	      set { _ShowFullOptions = value; }
	    }
    	#endregion

		#region Methods copied from IReportParam
		/// <summary>
		/// Returns a fresh list of the 23 filter property names, in the same order ToXml writes
		/// them, so callers can look the properties up by name. Each call builds a new list, so
		/// changing the result affects nothing here.
		/// </summary>
		public virtual List<string> GetFilterByOptions() {
			return new List<string> {
				"FilterByOrderStatus",
				"FilterByInvoiceDate",
				"FilterBySoLocationId",
				"FilterBySoCustom1",
				"FilterBySoCustom2",
				"FilterBySoCustom3",
				"FilterByPoStatus",
				"FilterByPoLocationId",
				"FilterByPoCustom1",
				"FilterByPoCustom2",
				"FilterByPoCustom3",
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
		/// No filters are preselected for this report; a new empty list is returned on every call.
		/// </summary>
		public virtual List<string> GetDefaultFilterByOptions() {
			var defaultFilter = new List<string>();
			return defaultFilter;
		}

		/// <summary>
		/// Copies the report into an existing settings record. Title, description, flags and
		/// version go into the record's own fields, and everything else goes into Data as XML. The
		/// ReportType string must match the one checked in UpdateFromSavedReportSettings, or a
		/// reload will throw.
		/// </summary>
		public virtual void UpdateReportSettings(SavedReportSettings s) {
			s.Name = this.ReportTitle;
			s.Description = this.ReportDescription;
			s.IsManualDescription = this.IsManualDescription;
			s.SoftwareVersion = InFlowConstants.SoftwareVersion;
			s.ReportType = "SalesByProductSummary";
			s.IsAutoSave = this.IsAutoSave;
			s.IsLandscape = this.IsLandscape;
			s.ShowFullOptions = this.ShowFullOptions;
			s.Data = this.ToXml();
		}

		/// <summary>
		/// Rejects records saved by a different report type before touching any state, so a
		/// mismatched record leaves this object unchanged. Metadata is copied first and the XML
		/// second. Because the XML also carries ReportTitle, ReportDescription and
		/// IsManualDescription, whatever FromXml applies for them comes after the metadata copy.
		/// </summary>
		public virtual void UpdateFromSavedReportSettings(SavedReportSettings s) {
			if (s.ReportType != "SalesByProductSummary")
				throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");
			UpdateMetadataFromSavedReportSettings(s);
			SavedReportSettingsDeserializer.FromXml(this, s.Data);
		}
		/// <summary>
		/// Writes fields directly instead of going through the setters, so no change notifications
		/// are raised and the ReportDescription setter cannot flip IsManualDescription to true. The
		/// setters' empty-string normalisation of null also does not apply here.
		/// </summary>
		protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s) {
			this._ReportTitle = s.Name;
			this._ReportDescription = s.Description;
			this._IsManualDescription = s.IsManualDescription;
			this._LastModUserId = s.LastModUserId;
			this._LastModDttm = s.LastModDttm;
			this._SavedReportSettingsId = s.SavedReportSettingsId;
			_IsAutoSave = s.IsAutoSave;
			_IsLandscape = s.IsLandscape;
			_ShowFullOptions = s.ShowFullOptions;
		}

		/// <summary>
		/// Builds a brand-new settings record filled from this report; DataPortal_InsertBody saves
		/// it as a new row.
		/// </summary>
		public virtual SavedReportSettings GetReportSettings() {
			var s = SavedReportSettings.NewSavedReportSettings();
			UpdateReportSettings(s);
			return s;
		}

		/// <summary>
		/// Writes one child element per setting under a SavedReportSettings root, in a fixed order.
		/// Metadata already held in record fields (IsAutoSave, IsLandscape, ShowFullOptions) and
		/// all Enable* flags are left out. Only ShownSearchCriteria among the layout settings
		/// appears both here and nowhere else.
		/// </summary>
		public virtual string ToXml() {
			using (var stream = new System.IO.MemoryStream()) {
				// Encoding.UTF8 writes a byte-order mark, and the StreamReader below is given the
				// same encoding, so that mark is consumed and does not appear in the returned
				// string.
				var w = new System.Xml.XmlTextWriter(stream, System.Text.Encoding.UTF8);
				w.WriteStartDocument();
				w.WriteStartElement("SavedReportSettings");
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByOrderStatus, "FilterByOrderStatus", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByInvoiceDate, "FilterByInvoiceDate", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoLocationId, "FilterBySoLocationId", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoCustom1, "FilterBySoCustom1", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoCustom2, "FilterBySoCustom2", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoCustom3, "FilterBySoCustom3", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoStatus, "FilterByPoStatus", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoLocationId, "FilterByPoLocationId", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoCustom1, "FilterByPoCustom1", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoCustom2, "FilterByPoCustom2", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByPoCustom3, "FilterByPoCustom3", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCategoryId, "FilterByCategoryId", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProdId, "FilterByProdId", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom1, "FilterByProductCustom1", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom2, "FilterByProductCustom2", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom3, "FilterByProductCustom3", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom4, "FilterByProductCustom4", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom5, "FilterByProductCustom5", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom6, "FilterByProductCustom6", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom7, "FilterByProductCustom7", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom8, "FilterByProductCustom8", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom9, "FilterByProductCustom9", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom10, "FilterByProductCustom10", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportTitle, "ReportTitle", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportDescription, "ReportDescription", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.IsManualDescription, "IsManualDescription", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.GroupBy, "GroupBy", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy1, "SortBy1", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy2, "SortBy2", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy3, "SortBy3", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowItemNameDescription, "ShowItemNameDescription", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCategoryOrder, "ShowCategoryOrder", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom1, "ShowProductCustom1", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom2, "ShowProductCustom2", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom3, "ShowProductCustom3", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom4, "ShowProductCustom4", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom5, "ShowProductCustom5", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom6, "ShowProductCustom6", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom7, "ShowProductCustom7", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom8, "ShowProductCustom8", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom9, "ShowProductCustom9", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom10, "ShowProductCustom10", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowSalesQuantity, "ShowSalesQuantity", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHSalesRevenue, "ShowCuHSalesRevenue", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHCostOfGoodsSold, "ShowCuHCostOfGoodsSold", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHSalesProfit, "ShowCuHSalesProfit", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPurchaseQuantity, "ShowPurchaseQuantity", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHPurchaseSubtotal, "ShowCuHPurchaseSubtotal", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHTotalProfit, "ShowCuHTotalProfit", w);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShownSearchCriteria, "ShownSearchCriteria", w);
				w.WriteEndElement();
				w.WriteEndDocument();
				// The writer buffers its output; without this Flush the stream could still be
				// empty or partial when it is read back.
				w.Flush();
				// Rewind so the reader starts at the XML declaration instead of at the end of what
				// was just written.
				stream.Position = 0;
				using (var reader = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8)) {
					return reader.ReadToEnd();
				}
			}
		}
	    #endregion

		#region Property changed handler and authorization
		/// <summary>
		/// Attaches an optional extra PropertyChanged handler supplied by
		/// DoGetPropertyChangedEventHandler. With the null returned by this class, nothing is
		/// attached.
		/// </summary>
		protected virtual void AddPropertyChangedHandler() {
			System.ComponentModel.PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
			if (handler != null)
				this.PropertyChanged += handler;
		}

		/// <summary>
		/// Hook for derived types; returning null means no handler is attached.
		/// </summary>
		protected virtual System.ComponentModel.PropertyChangedEventHandler DoGetPropertyChangedEventHandler() {
			return null;
		}

		/// <summary>
		/// Serialization-based deserialization does not run the constructor, so the handler
		/// attached there is attached again here on the deserialized copy.
		/// </summary>
		protected override void OnDeserialized(StreamingContext context) {
			AddPropertyChangedHandler();
		}

		protected override void AddAuthorizationRules() {
		}

		/// <summary>
		/// Every permission check returns true, so no operation on this object is restricted by
		/// this class.
		/// </summary>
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
		
		#region Copied subclass constructors
		/// <summary>
		/// Order matters here. Defaults are applied through the property setters before any handler
		/// is attached, so applying them does not reach that handler. Rules are then checked
		/// against the finished default state.
		/// </summary>
		protected GenReportSalesByProductSummaryParam()
		{
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();
		}
		#endregion

		#region Copied methods
		/// <summary>
		/// Returns a copy of the concrete report type produced by the base Clone, typed as
		/// IReportParam for callers that deal with any report.
		/// </summary>
		public IReportParam CloneReportParam() {
			return base.Clone();
		}

		/// <summary>
		/// The before-save step runs on this instance, while the after-save step runs on the object
		/// returned by base.Save, which is the one callers must keep. On a validation failure, this
		/// object is attached to the exception's Data under "BusinessObject" and the exception is
		/// rethrown with its stack intact.
		/// </summary>
		public override ReportSalesByProductSummaryParam Save() {
			GenDoBeforeSave();
			try {
				var saved = base.Save();
				saved.GenDoAfterSave();
				return saved;
			} catch (Csla.Validation.ValidationException exc) {
				exc.Data["BusinessObject"] = this;
				throw;
			}
		}

		/// <summary>
		/// Lets callers that only know IReportParam save the report; the returned object replaces
		/// the caller's reference.
		/// </summary>
		public IReportParam SaveReportParam() {
			return this.Save();
		}

		/// <summary>
		/// Stamps the current session's user id into the field without notification, then runs the
		/// overridable DoBeforeSave hook. It runs before the try block in Save, so its exceptions
		/// are not tagged with the business object.
		/// </summary>
		internal virtual void GenDoBeforeSave() {
			_LastModUserId = Renrenex.Rapid.Base.CurrentSession.LoggedInUserId;
			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave() {
			DoAfterSave();
		}

		/// <summary>
		/// Empty hooks for derived types; DoAfterSave runs on the saved copy, not on the instance
		/// Save was called on.
		/// </summary>
		internal virtual void DoBeforeSave() {
		}

		internal virtual void DoAfterSave() {
		}

		/// <summary>
		/// Update data that cannot be loaded with SmartLoading (but maybe through BulkLoad or manual reloading)
		/// </summary>
		public virtual void UpdateDataAfterLoading() {
			// no-op
		}
		#endregion

		#region Validation conditions
		/// <summary>
		/// Copies the broken-rules collection into a new list, so callers can add entries or filter
		/// without changing the object's own rule state.
		/// </summary>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules() {
			var list = new List<Csla.Validation.BrokenRule>();
			list.AddRange(this.BrokenRulesCollection);
			return list;
		}
		#endregion
		
		#region Biz Rules

		protected override void AddBusinessRules()
		{
		}
		#endregion
		
		#region Data Access


		/// <summary>
		/// Sets the title from the report enum's display text, then sets the column flags and
		/// options through their properties. With these defaults GetShownColumns returns 1, 13, 14,
		/// 15 and 16: the item name/description column plus the four sales columns.
		/// </summary>
		protected virtual void SetStaticDefaultValues() {
			_ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.SalesByProductSummary);
			// Fix up values in SetStaticDefaults method
			// or redefine this method and call base
			this.ShowItemNameDescription = true;
			this.ShowCategoryOrder = false;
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
			this.ShowSalesQuantity = true;
			this.ShowCuHSalesRevenue = true;
			this.ShowCuHCostOfGoodsSold = true;
			this.ShowCuHSalesProfit = true;
			this.ShowPurchaseQuantity = false;
			this.ShowCuHPurchaseSubtotal = false;
			this.ShowCuHTotalProfit = false;
			this.GroupBy = 1;
			this.SortBy1 = 1;
			this.IsAutoSave = true;
			this.IsLandscape = false;
			this.ShowFullOptions = false;
		}

		/// <summary>
		/// The id used for object identity and equality; 0 for every unsaved report.
		/// </summary>
		protected override object GetIdValue()
		{
			return _SavedReportSettingsId;
		}
		#endregion

		#region Properties without database field
		/// <summary>
		/// The column flags raise PropertyHasChanged. Each Show* flag is written to XML, while its
		/// Enable* partner is never persisted, so Enable* values exist only for the life of the
		/// object.
		/// </summary>
		public bool ShowItemNameDescription {
			get { return (_ShowItemNameDescription); }
			set {
				if (_ShowItemNameDescription != value) {
					_ShowItemNameDescription = value;
					PropertyHasChanged("ShowItemNameDescription");
				}
			}
		}

		public bool EnableShowItemNameDescription {
			get { return (_EnableShowItemNameDescription); }
			set {
				if (_EnableShowItemNameDescription != value) {
					_EnableShowItemNameDescription = value;
					PropertyHasChanged("EnableShowItemNameDescription");
				}
			}
		}

		public bool ShowCategoryOrder {
			get { return (_ShowCategoryOrder); }
			set {
				if (_ShowCategoryOrder != value) {
					_ShowCategoryOrder = value;
					PropertyHasChanged("ShowCategoryOrder");
				}
			}
		}

		public bool EnableShowCategoryOrder {
			get { return (_EnableShowCategoryOrder); }
			set {
				if (_EnableShowCategoryOrder != value) {
					_EnableShowCategoryOrder = value;
					PropertyHasChanged("EnableShowCategoryOrder");
				}
			}
		}

		public bool ShowProductCustom1 {
			get { return (_ShowProductCustom1); }
			set {
				if (_ShowProductCustom1 != value) {
					_ShowProductCustom1 = value;
					PropertyHasChanged("ShowProductCustom1");
				}
			}
		}

		public bool EnableShowProductCustom1 {
			get { return (_EnableShowProductCustom1); }
			set {
				if (_EnableShowProductCustom1 != value) {
					_EnableShowProductCustom1 = value;
					PropertyHasChanged("EnableShowProductCustom1");
				}
			}
		}

		public bool ShowProductCustom2 {
			get { return (_ShowProductCustom2); }
			set {
				if (_ShowProductCustom2 != value) {
					_ShowProductCustom2 = value;
					PropertyHasChanged("ShowProductCustom2");
				}
			}
		}

		public bool EnableShowProductCustom2 {
			get { return (_EnableShowProductCustom2); }
			set {
				if (_EnableShowProductCustom2 != value) {
					_EnableShowProductCustom2 = value;
					PropertyHasChanged("EnableShowProductCustom2");
				}
			}
		}

		public bool ShowProductCustom3 {
			get { return (_ShowProductCustom3); }
			set {
				if (_ShowProductCustom3 != value) {
					_ShowProductCustom3 = value;
					PropertyHasChanged("ShowProductCustom3");
				}
			}
		}

		public bool EnableShowProductCustom3 {
			get { return (_EnableShowProductCustom3); }
			set {
				if (_EnableShowProductCustom3 != value) {
					_EnableShowProductCustom3 = value;
					PropertyHasChanged("EnableShowProductCustom3");
				}
			}
		}

		public bool ShowProductCustom4 {
			get { return (_ShowProductCustom4); }
			set {
				if (_ShowProductCustom4 != value) {
					_ShowProductCustom4 = value;
					PropertyHasChanged("ShowProductCustom4");
				}
			}
		}

		public bool EnableShowProductCustom4 {
			get { return (_EnableShowProductCustom4); }
			set {
				if (_EnableShowProductCustom4 != value) {
					_EnableShowProductCustom4 = value;
					PropertyHasChanged("EnableShowProductCustom4");
				}
			}
		}

		public bool ShowProductCustom5 {
			get { return (_ShowProductCustom5); }
			set {
				if (_ShowProductCustom5 != value) {
					_ShowProductCustom5 = value;
					PropertyHasChanged("ShowProductCustom5");
				}
			}
		}

		public bool EnableShowProductCustom5 {
			get { return (_EnableShowProductCustom5); }
			set {
				if (_EnableShowProductCustom5 != value) {
					_EnableShowProductCustom5 = value;
					PropertyHasChanged("EnableShowProductCustom5");
				}
			}
		}

		public bool ShowProductCustom6 {
			get { return (_ShowProductCustom6); }
			set {
				if (_ShowProductCustom6 != value) {
					_ShowProductCustom6 = value;
					PropertyHasChanged("ShowProductCustom6");
				}
			}
		}

		public bool EnableShowProductCustom6 {
			get { return (_EnableShowProductCustom6); }
			set {
				if (_EnableShowProductCustom6 != value) {
					_EnableShowProductCustom6 = value;
					PropertyHasChanged("EnableShowProductCustom6");
				}
			}
		}

		public bool ShowProductCustom7 {
			get { return (_ShowProductCustom7); }
			set {
				if (_ShowProductCustom7 != value) {
					_ShowProductCustom7 = value;
					PropertyHasChanged("ShowProductCustom7");
				}
			}
		}

		public bool EnableShowProductCustom7 {
			get { return (_EnableShowProductCustom7); }
			set {
				if (_EnableShowProductCustom7 != value) {
					_EnableShowProductCustom7 = value;
					PropertyHasChanged("EnableShowProductCustom7");
				}
			}
		}

		public bool ShowProductCustom8 {
			get { return (_ShowProductCustom8); }
			set {
				if (_ShowProductCustom8 != value) {
					_ShowProductCustom8 = value;
					PropertyHasChanged("ShowProductCustom8");
				}
			}
		}

		public bool EnableShowProductCustom8 {
			get { return (_EnableShowProductCustom8); }
			set {
				if (_EnableShowProductCustom8 != value) {
					_EnableShowProductCustom8 = value;
					PropertyHasChanged("EnableShowProductCustom8");
				}
			}
		}

		public bool ShowProductCustom9 {
			get { return (_ShowProductCustom9); }
			set {
				if (_ShowProductCustom9 != value) {
					_ShowProductCustom9 = value;
					PropertyHasChanged("ShowProductCustom9");
				}
			}
		}

		public bool EnableShowProductCustom9 {
			get { return (_EnableShowProductCustom9); }
			set {
				if (_EnableShowProductCustom9 != value) {
					_EnableShowProductCustom9 = value;
					PropertyHasChanged("EnableShowProductCustom9");
				}
			}
		}

		public bool ShowProductCustom10 {
			get { return (_ShowProductCustom10); }
			set {
				if (_ShowProductCustom10 != value) {
					_ShowProductCustom10 = value;
					PropertyHasChanged("ShowProductCustom10");
				}
			}
		}

		public bool EnableShowProductCustom10 {
			get { return (_EnableShowProductCustom10); }
			set {
				if (_EnableShowProductCustom10 != value) {
					_EnableShowProductCustom10 = value;
					PropertyHasChanged("EnableShowProductCustom10");
				}
			}
		}

		public bool ShowSalesQuantity {
			get { return (_ShowSalesQuantity); }
			set {
				if (_ShowSalesQuantity != value) {
					_ShowSalesQuantity = value;
					PropertyHasChanged("ShowSalesQuantity");
				}
			}
		}

		public bool EnableShowSalesQuantity {
			get { return (_EnableShowSalesQuantity); }
			set {
				if (_EnableShowSalesQuantity != value) {
					_EnableShowSalesQuantity = value;
					PropertyHasChanged("EnableShowSalesQuantity");
				}
			}
		}

		public bool ShowCuHSalesRevenue {
			get { return (_ShowCuHSalesRevenue); }
			set {
				if (_ShowCuHSalesRevenue != value) {
					_ShowCuHSalesRevenue = value;
					PropertyHasChanged("ShowCuHSalesRevenue");
				}
			}
		}

		public bool EnableShowCuHSalesRevenue {
			get { return (_EnableShowCuHSalesRevenue); }
			set {
				if (_EnableShowCuHSalesRevenue != value) {
					_EnableShowCuHSalesRevenue = value;
					PropertyHasChanged("EnableShowCuHSalesRevenue");
				}
			}
		}

		public bool ShowCuHCostOfGoodsSold {
			get { return (_ShowCuHCostOfGoodsSold); }
			set {
				if (_ShowCuHCostOfGoodsSold != value) {
					_ShowCuHCostOfGoodsSold = value;
					PropertyHasChanged("ShowCuHCostOfGoodsSold");
				}
			}
		}

		public bool EnableShowCuHCostOfGoodsSold {
			get { return (_EnableShowCuHCostOfGoodsSold); }
			set {
				if (_EnableShowCuHCostOfGoodsSold != value) {
					_EnableShowCuHCostOfGoodsSold = value;
					PropertyHasChanged("EnableShowCuHCostOfGoodsSold");
				}
			}
		}

		public bool ShowCuHSalesProfit {
			get { return (_ShowCuHSalesProfit); }
			set {
				if (_ShowCuHSalesProfit != value) {
					_ShowCuHSalesProfit = value;
					PropertyHasChanged("ShowCuHSalesProfit");
				}
			}
		}

		public bool EnableShowCuHSalesProfit {
			get { return (_EnableShowCuHSalesProfit); }
			set {
				if (_EnableShowCuHSalesProfit != value) {
					_EnableShowCuHSalesProfit = value;
					PropertyHasChanged("EnableShowCuHSalesProfit");
				}
			}
		}

		public bool ShowPurchaseQuantity {
			get { return (_ShowPurchaseQuantity); }
			set {
				if (_ShowPurchaseQuantity != value) {
					_ShowPurchaseQuantity = value;
					PropertyHasChanged("ShowPurchaseQuantity");
				}
			}
		}

		public bool EnableShowPurchaseQuantity {
			get { return (_EnableShowPurchaseQuantity); }
			set {
				if (_EnableShowPurchaseQuantity != value) {
					_EnableShowPurchaseQuantity = value;
					PropertyHasChanged("EnableShowPurchaseQuantity");
				}
			}
		}

		public bool ShowCuHPurchaseSubtotal {
			get { return (_ShowCuHPurchaseSubtotal); }
			set {
				if (_ShowCuHPurchaseSubtotal != value) {
					_ShowCuHPurchaseSubtotal = value;
					PropertyHasChanged("ShowCuHPurchaseSubtotal");
				}
			}
		}

		public bool EnableShowCuHPurchaseSubtotal {
			get { return (_EnableShowCuHPurchaseSubtotal); }
			set {
				if (_EnableShowCuHPurchaseSubtotal != value) {
					_EnableShowCuHPurchaseSubtotal = value;
					PropertyHasChanged("EnableShowCuHPurchaseSubtotal");
				}
			}
		}

		public bool ShowCuHTotalProfit {
			get { return (_ShowCuHTotalProfit); }
			set {
				if (_ShowCuHTotalProfit != value) {
					_ShowCuHTotalProfit = value;
					PropertyHasChanged("ShowCuHTotalProfit");
				}
			}
		}

		public bool EnableShowCuHTotalProfit {
			get { return (_EnableShowCuHTotalProfit); }
			set {
				if (_EnableShowCuHTotalProfit != value) {
					_EnableShowCuHTotalProfit = value;
					PropertyHasChanged("EnableShowCuHTotalProfit");
				}
			}
		}
		#endregion

		#region Methods to update/retrieve dynamic properties
		/// <summary>
		/// Every flag is assigned, so a code missing from the list turns its column off. Codes
		/// outside 1 to 19 and repeated codes have no effect. For example, [14, 1, 1, 99] leaves
		/// only ShowItemNameDescription and ShowCuHSalesRevenue on. The Enable* flags are not
		/// consulted, and a null list throws on the first Contains.
		/// </summary>
		public void UpdateShownColumns(List<int> selectedColumns) {
			this.ShowItemNameDescription = selectedColumns.Contains(1);
			this.ShowCategoryOrder = selectedColumns.Contains(2);
			this.ShowProductCustom1 = selectedColumns.Contains(3);
			this.ShowProductCustom2 = selectedColumns.Contains(4);
			this.ShowProductCustom3 = selectedColumns.Contains(5);
			this.ShowProductCustom4 = selectedColumns.Contains(6);
			this.ShowProductCustom5 = selectedColumns.Contains(7);
			this.ShowProductCustom6 = selectedColumns.Contains(8);
			this.ShowProductCustom7 = selectedColumns.Contains(9);
			this.ShowProductCustom8 = selectedColumns.Contains(10);
			this.ShowProductCustom9 = selectedColumns.Contains(11);
			this.ShowProductCustom10 = selectedColumns.Contains(12);
			this.ShowSalesQuantity = selectedColumns.Contains(13);
			this.ShowCuHSalesRevenue = selectedColumns.Contains(14);
			this.ShowCuHCostOfGoodsSold = selectedColumns.Contains(15);
			this.ShowCuHSalesProfit = selectedColumns.Contains(16);
			this.ShowPurchaseQuantity = selectedColumns.Contains(17);
			this.ShowCuHPurchaseSubtotal = selectedColumns.Contains(18);
			this.ShowCuHTotalProfit = selectedColumns.Contains(19);
		}

		/// <summary>
		/// Inverse of UpdateShownColumns, using the same code for each flag. Codes come out in
		/// ascending order whatever order they were set in, so the example [14, 1, 1, 99] comes
		/// back as [1, 14].
		/// </summary>
		public List<int> GetShownColumns() {
			var shown = new List<int>();
			if (this.ShowItemNameDescription) shown.Add(1);
			if (this.ShowCategoryOrder) shown.Add(2);
			if (this.ShowProductCustom1) shown.Add(3);
			if (this.ShowProductCustom2) shown.Add(4);
			if (this.ShowProductCustom3) shown.Add(5);
			if (this.ShowProductCustom4) shown.Add(6);
			if (this.ShowProductCustom5) shown.Add(7);
			if (this.ShowProductCustom6) shown.Add(8);
			if (this.ShowProductCustom7) shown.Add(9);
			if (this.ShowProductCustom8) shown.Add(10);
			if (this.ShowProductCustom9) shown.Add(11);
			if (this.ShowProductCustom10) shown.Add(12);
			if (this.ShowSalesQuantity) shown.Add(13);
			if (this.ShowCuHSalesRevenue) shown.Add(14);
			if (this.ShowCuHCostOfGoodsSold) shown.Add(15);
			if (this.ShowCuHSalesProfit) shown.Add(16);
			if (this.ShowPurchaseQuantity) shown.Add(17);
			if (this.ShowCuHPurchaseSubtotal) shown.Add(18);
			if (this.ShowCuHTotalProfit) shown.Add(19);
			return shown;
		}
		#endregion
		
		
		#region Criteria
		/// <summary>
		/// Fetch and delete criteria, built from either a record id or an already-loaded
		/// SavedReportSettings. The base is given the concrete report type so the data portal
		/// creates that type.
		/// </summary>
		[Serializable()]
		protected class Criteria : CriteriaBase
		{

		  protected int _id;
		  /// <summary>
		  /// Null when built from an id, and Id stays 0 when built from a record.
		  /// DataPortal_FetchBody checks for null to decide which one to use.
		  /// </summary>
		  protected SavedReportSettings _savedReport;

		  public int Id
		  {
		    get { return _id; }
		  }
		  
		  public Criteria(int id)
		  : base(typeof(ReportSalesByProductSummaryParam))
		  {
		    _id = id;
		  }

		  public Criteria(SavedReportSettings s)
			: base(typeof(ReportSalesByProductSummaryParam))
		  {
		    _savedReport = s;
		  }

		  public SavedReportSettings SavedReport
		  {
		    get { return _savedReport; }
		  }
		}
		#endregion
		
		#region PSEUDO METHODS	
		/* This method must be PUBLIC virtual, so that its subclasses (e.g. child collections)
		can access it when wrapping generated code */
		public virtual void DoSetDefaultValues() 
        {
			// implement in subclass if needed
		}
		/// <summary>
		/// Overridable so derived types can supply their own SQL error parser; by default the
		/// shared public instance is used.
		/// </summary>
		protected virtual Renrenex.Rapid.Base.SqlErrorParser DataPortal_GetSqlErrorParser() {
			return Renrenex.Rapid.Base.SqlErrorParser.PublicInstance;
		}
		/// <summary>
		/// RunLocal keeps creation on the calling side. The constructor has already applied the
		/// static defaults; this adds the DoSetDefaultValues hook and checks the rules again.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create() {
            // initialize variables with default values
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		/// <summary>
		/// Catch order matters. ServerReturnedException passes through unchanged, SqlException is
		/// turned into whatever the parser returns, and anything else is wrapped in a
		/// ServerReturnedException carrying the original message. Rules are checked only after a
		/// successful load.
		/// </summary>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try {
				DataPortal_FetchBody(criteria);
			} catch (ServerReturnedException) {
				throw;
			} catch (SqlException ex) {
				throw DataPortal_GetSqlErrorParser().ParseSqlException(ex, this);
			} catch (Exception ex) {
				throw new ServerReturnedException(ex.Message, ex);
			}
			ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// An attached record is used as is, saving a second load. For example, new Criteria(42)
		/// carries no record, so record 42 is loaded by id before being applied.
		/// </summary>
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			var saved = criteria.SavedReport;
			if (saved == null)
				saved = SavedReportSettings.GetSavedReportSettings(criteria.Id);
			UpdateFromSavedReportSettings(saved);
		}
		

		/// <summary>
		/// Runs inside a transaction scope and maps exceptions the same way as DataPortal_Fetch.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
			try {
				DataPortal_InsertBody();
			} catch (ServerReturnedException) {
				throw;
			} catch (SqlException ex) {
				throw DataPortal_GetSqlErrorParser().ParseSqlException(ex, this);
			} catch (Exception ex) {
				throw new ServerReturnedException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Save returns the stored record, which is why c is reassigned. Copying its metadata back
		/// gives this object the new SavedReportSettingsId, so GetIdValue stops returning 0.
		/// </summary>
		protected virtual void DataPortal_InsertBody()
		{
			var c = GetReportSettings();
			c = c.Save();
			UpdateMetadataFromSavedReportSettings(c);
		}


		/// <summary>
		/// Same mapping as the other data portal methods, except that a DataPortalException, such
		/// as one from saving the nested record, is also passed through unchanged instead of being
		/// wrapped.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try {
				DataPortal_UpdateBody();
			} catch (ServerReturnedException) {
				throw;
			} catch (DataPortalException) {
				throw;
			} catch (SqlException ex) {
				throw DataPortal_GetSqlErrorParser().ParseSqlException(ex, this);
			} catch (Exception ex) {
				throw new ServerReturnedException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Loads the existing record by this object's id and overwrites it with the current
		/// settings before saving, so a record that was deleted meanwhile cannot be rewritten this
		/// way.
		/// </summary>
		protected virtual void DataPortal_UpdateBody()
		{
			using (Renrenex.Rapid.Base.ConnectionManager connMgr = Renrenex.Rapid.Base.ConnectionManager.GetManager()) {
				SavedReportSettings c = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);
				UpdateReportSettings(c);
				c.Save();
				UpdateMetadataFromSavedReportSettings(c);
			}
		}

		/// <summary>
		/// Deleting an object routes through the criteria-based delete, using this object's own
		/// record id.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			DataPortal_Delete(new Criteria(_SavedReportSettingsId));
		}

		/// <summary>
		/// Maps exceptions like the other data portal methods, under a transaction scope.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria)
		{
			try {
				DataPortal_DeleteBody(criteria);
			} catch (ServerReturnedException) {
				throw;
			} catch (SqlException ex) {
				throw DataPortal_GetSqlErrorParser().ParseSqlException(ex, this);
			} catch (Exception ex) {
				throw new ServerReturnedException(ex.Message, ex);
			}
		}

		/// <summary>
		/// Deletes the SavedReportSettings row with the criteria's id. Criteria built from a record
		/// rather than an id carry Id 0 here.
		/// </summary>
		protected virtual void DataPortal_DeleteBody(Criteria criteria)
		{
			GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
		}
		#endregion
	}
}
