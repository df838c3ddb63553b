/*
 * Keeps the options for reports of type "VendorList" and stores them as one SavedReportSettings
 * record: column visibility, filter values, grouping, sort keys and layout flags. When saving, the
 * options are copied onto a SavedReportSettings object; the title, description and layout flags go
 * into its own fields, and ToXml packs the filter, sort and column choices into its Data string.
 * When loading, the record's type is checked, its metadata is copied back into the backing fields,
 * and SavedReportSettingsDeserializer.FromXml restores the rest. The data portal methods wrap
 * fetch, insert, update and delete, and turn their exceptions into ServerReturnedException or a
 * parsed SQL error. The record id in _SavedReportSettingsId is the state they share: insert and
 * update copy it back from the saved record, and GetIdValue, DataPortal_UpdateBody and
 * DataPortal_DeleteSelf all read it.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using Csla;
using Csla.Data;
using Csla.Security;
using Csla.Validation;
using System.Xml;
using System.IO;
using log4net;
using Renrenex.Rapid.Base;
using System.ComponentModel;



namespace Renrenex.Rapid.Module
{
#region Generated Code

    /// <summary>
    /// A serializable business object typed on ReportVendorListParam, so Save and Clone return that
    /// type. Its protected constructor means instances come from the data portal or a derived
    /// class, not from new. It holds no database columns of its own; everything is carried through
    /// a SavedReportSettings object.
    /// </summary>
    [Serializable()]
    public class GenReportVendorListParam : RenrenexBusinessBase<ReportVendorListParam>, IReportParam
    {

#region Business Rules


		/// <summary>
		/// No rules are registered here, so each ValidationRules.CheckRules call in this class
		/// finds nothing to break unless a derived class adds rules.
		/// </summary>
		protected override void AddBusinessRules()
		{
			
		}




		/// <summary>
		/// Runs from the constructor and overrides the true values that the field initializers give
		/// every Show flag, so a new instance starts with only Name, ContactName, Phone, Email and
		/// Address shown. ReportTitle is written to its field directly, which skips the setter's
		/// notification. The other values go through their setters, so any that differ from the
		/// initializer raise a change; ShowRemarks, for example, goes from true to false. Enable
		/// flags, SortBy2 and SortBy3 are not touched, so they keep true, null and null.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{

			// Column SavedReportSettings.ReportTitle 'ReportTitle'
			_ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.VendorList);
			// Column SavedReportSettingsItem.ShowName 'ShowName'
			ShowName = true;
			// Column SavedReportSettingsItem.ShowRemarks 'ShowRemarks'
			ShowRemarks = false;
			// Column SavedReportSettingsItem.ShowDefaultPaymentTermsId 'ShowDefaultPaymentTermsId'
			ShowDefaultPaymentTermsId = false;
			// Column SavedReportSettingsItem.ShowDefaultOrderTaxCodeId 'ShowDefaultOrderTaxCodeId'
			ShowDefaultOrderTaxCodeId = false;
			// Column SavedReportSettingsItem.ShowCurrencyId 'ShowCurrencyId'
			ShowCurrencyId = false;
			// Column SavedReportSettingsItem.ShowContactName 'ShowContactName'
			ShowContactName = true;
			// Column SavedReportSettingsItem.ShowPhone 'ShowPhone'
			ShowPhone = true;
			// Column SavedReportSettingsItem.ShowFax 'ShowFax'
			ShowFax = false;
			// Column SavedReportSettingsItem.ShowEmail 'ShowEmail'
			ShowEmail = true;
			// Column SavedReportSettingsItem.ShowWebsite 'ShowWebsite'
			ShowWebsite = false;
			// Column SavedReportSettingsItem.ShowAddress 'ShowAddress'
			ShowAddress = true;
			// Column SavedReportSettingsItem.ShowAddress1 'ShowAddress1'
			ShowAddress1 = false;
			// Column SavedReportSettingsItem.ShowAddress2 'ShowAddress2'
			ShowAddress2 = false;
			// Column SavedReportSettingsItem.ShowCity 'ShowCity'
			ShowCity = false;
			// Column SavedReportSettingsItem.ShowState 'ShowState'
			ShowState = false;
			// Column SavedReportSettingsItem.ShowPostalCode 'ShowPostalCode'
			ShowPostalCode = false;
			// Column SavedReportSettingsItem.ShowCountry 'ShowCountry'
			ShowCountry = false;
			// Column SavedReportSettingsItem.ShowAddressRemarks 'ShowAddressRemarks'
			ShowAddressRemarks = false;
			// Column SavedReportSettingsItem.ShowAddressType 'ShowAddressType'
			ShowAddressType = false;
			// Column SavedReportSettingsItem.ShowVendorCustom1 'ShowVendorCustom1'
			ShowVendorCustom1 = false;
			// Column SavedReportSettingsItem.ShowVendorCustom2 'ShowVendorCustom2'
			ShowVendorCustom2 = false;
			// Column SavedReportSettingsItem.ShowVendorCustom3 'ShowVendorCustom3'
			ShowVendorCustom3 = false;
			// Column SavedReportSettingsItem.ShowVendorCustom4 'ShowVendorCustom4'
			ShowVendorCustom4 = false;
			// Column SavedReportSettingsItem.ShowVendorCustom5 'ShowVendorCustom5'
			ShowVendorCustom5 = false;
			// Column SavedReportSettingsItem.ShowVendorCustom6 'ShowVendorCustom6'
			ShowVendorCustom6 = false;
			// Column SavedReportSettingsItem.ShowVendorCustom7 'ShowVendorCustom7'
			ShowVendorCustom7 = false;
			// Column SavedReportSettingsItem.ShowVendorCustom8 'ShowVendorCustom8'
			ShowVendorCustom8 = false;
			// Column SavedReportSettingsItem.ShowVendorCustom9 'ShowVendorCustom9'
			ShowVendorCustom9 = false;
			// Column SavedReportSettingsItem.ShowVendorCustom10 'ShowVendorCustom10'
			ShowVendorCustom10 = false;
			// Column SavedReportSettingsItem.GroupBy 'GroupBy'
			GroupBy = 1;
			// Column SavedReportSettingsItem.SortBy1 'SortBy1'
			SortBy1 = 1;
			// Column SavedReportSettings.IsAutoSave 'IsAutoSave'
			IsAutoSave = true;
			// Column SavedReportSettings.IsLandscape 'IsLandscape'
			IsLandscape = false;
			// Column SavedReportSettings.ShowFullOptions 'ShowFullOptions'
			ShowFullOptions = false;

		}

		/// <summary>
		/// CSLA uses this as the object's identity. It stays 0 on a new object until an insert
		/// copies the database id back through UpdateMetadataFromSavedReportSettings.
		/// </summary>
		protected override object GetIdValue()
		{
			return _SavedReportSettingsId;
		}

#endregion


#region Properties

		/// <summary>
		/// Marked as primary key and identity for data binding. It is read-only here; only
		/// UpdateMetadataFromSavedReportSettings assigns the field.
		/// </summary>
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int SavedReportSettingsId
		{
			get { return _SavedReportSettingsId; }

		}

		public virtual System.Byte[] Timestamp
		{
			get { return this._Timestamp; }
		}

	
		// Column SavedReportSettings.LastModUserId 'LastModUserId'
		public virtual int LastModUserId
		{
			get
			{ 
				return _LastModUserId;
			}
			set
			{ 
				// Like every setter in this class, it raises a change only when the value really
				// differs, so assigning the same value leaves the object's state and notifications
				// untouched.
				if (_LastModUserId != value)
				{ 
					_LastModUserId = value; 
					PropertyHasChanged("LastModUserId");
				}
			}
		}

	
		// Column SavedReportSettings.LastModDttm 'LastModDttm'
		public virtual Csla.SmartDate LastModDttm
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
					PropertyHasChanged("LastModDttm");
				}
			}
		}

	
		// Column SavedReportSettings.IsAutoSave 'IsAutoSave'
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
					PropertyHasChanged("IsAutoSave");
				}
			}
		}

	
		// Column SavedReportSettings.IsLandscape 'IsLandscape'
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
					PropertyHasChanged("IsLandscape");
				}
			}
		}

	
		// Column SavedReportSettings.Description 'ReportDescription'
		public virtual string ReportDescription
		{
			get
			{ 
				return _ReportDescription;
			}
			set
			{ 
				// Null is stored as an empty string, so the field is never null. Assigning null
				// when the description is already empty counts as no change.
				value = value ?? string.Empty;
				if (_ReportDescription != value)
				{ 
					_ReportDescription = value;
					// Any real change through this setter marks the description as typed by the
					// user. SetAutoDescription relies on this and clears the flag afterwards.
					_IsManualDescription = true;				
					PropertyHasChanged("ReportDescription");
				}
			}
		}

		/// <summary>
		/// The order matters. The ReportDescription setter sets the manual flag to true, so the
		/// flag must be cleared afterwards. If the two lines were swapped, an auto description such
		/// as "All vendors" would end up marked as manual. If the new text equals the current text,
		/// the setter does nothing and the flag still ends up false.
		/// </summary>
		protected virtual void SetAutoDescription(string newDescription)
		{
			ReportDescription = newDescription;
			IsManualDescription = false;
			
		}


		/// <summary>
		/// The id filters are nullable, and null means no value is set. Unlike the string filters,
		/// they are not normalized. All filters, title, grouping and sort keys report changes
		/// through NonPersistentPropertyHasChanged, not PropertyHasChanged.
		/// </summary>
		public virtual int? FilterByVendorPaymentTermsId
		{
			get
			{
				return _FilterByVendorPaymentTermsId;
			}
			set
			{
				if (_FilterByVendorPaymentTermsId != value)
				{
					_FilterByVendorPaymentTermsId = value;
					NonPersistentPropertyHasChanged("FilterByVendorPaymentTermsId");
				}
			}
		}

		public virtual int? FilterByVendorOrderTaxCodeId
		{
			get
			{
				return _FilterByVendorOrderTaxCodeId;
			}
			set
			{
				if (_FilterByVendorOrderTaxCodeId != value)
				{
					_FilterByVendorOrderTaxCodeId = value;
					NonPersistentPropertyHasChanged("FilterByVendorOrderTaxCodeId");
				}
			}
		}

		public virtual int? FilterByVendorCurrencyId
		{
			get
			{
				return _FilterByVendorCurrencyId;
			}
			set
			{
				if (_FilterByVendorCurrencyId != value)
				{
					_FilterByVendorCurrencyId = value;
					NonPersistentPropertyHasChanged("FilterByVendorCurrencyId");
				}
			}
		}

		public virtual string FilterByCity
		{
			get
			{
				return _FilterByCity;
			}
			set
			{
				// As with the other string filters, null becomes an empty string, so serialization
				// and comparisons never see null here.
				value = value ?? string.Empty;
				if (_FilterByCity != value)
				{
					_FilterByCity = value;
					NonPersistentPropertyHasChanged("FilterByCity");
				}
			}
		}

		public virtual string FilterByState
		{
			get
			{
				return _FilterByState;
			}
			set
			{
				value = value ?? string.Empty;
				if (_FilterByState != value)
				{
					_FilterByState = value;
					NonPersistentPropertyHasChanged("FilterByState");
				}
			}
		}

		public virtual string FilterByPostalCode
		{
			get
			{
				return _FilterByPostalCode;
			}
			set
			{
				value = value ?? string.Empty;
				if (_FilterByPostalCode != value)
				{
					_FilterByPostalCode = value;
					NonPersistentPropertyHasChanged("FilterByPostalCode");
				}
			}
		}

		public virtual string FilterByCountry
		{
			get
			{
				return _FilterByCountry;
			}
			set
			{
				value = value ?? string.Empty;
				if (_FilterByCountry != value)
				{
					_FilterByCountry = value;
					NonPersistentPropertyHasChanged("FilterByCountry");
				}
			}
		}

		public virtual string FilterByVendorCustom1
		{
			get
			{
				return _FilterByVendorCustom1;
			}
			set
			{
				value = value ?? string.Empty;
				if (_FilterByVendorCustom1 != value)
				{
					_FilterByVendorCustom1 = value;
					NonPersistentPropertyHasChanged("FilterByVendorCustom1");
				}
			}
		}

		public virtual string FilterByVendorCustom2
		{
			get
			{
				return _FilterByVendorCustom2;
			}
			set
			{
				value = value ?? string.Empty;
				if (_FilterByVendorCustom2 != value)
				{
					_FilterByVendorCustom2 = value;
					NonPersistentPropertyHasChanged("FilterByVendorCustom2");
				}
			}
		}

		public virtual string FilterByVendorCustom3
		{
			get
			{
				return _FilterByVendorCustom3;
			}
			set
			{
				value = value ?? string.Empty;
				if (_FilterByVendorCustom3 != value)
				{
					_FilterByVendorCustom3 = value;
					NonPersistentPropertyHasChanged("FilterByVendorCustom3");
				}
			}
		}

		public virtual string FilterByVendorCustom4
		{
			get
			{
				return _FilterByVendorCustom4;
			}
			set
			{
				value = value ?? string.Empty;
				if (_FilterByVendorCustom4 != value)
				{
					_FilterByVendorCustom4 = value;
					NonPersistentPropertyHasChanged("FilterByVendorCustom4");
				}
			}
		}

		public virtual string FilterByVendorCustom5
		{
			get
			{
				return _FilterByVendorCustom5;
			}
			set
			{
				value = value ?? string.Empty;
				if (_FilterByVendorCustom5 != value)
				{
					_FilterByVendorCustom5 = value;
					NonPersistentPropertyHasChanged("FilterByVendorCustom5");
				}
			}
		}

		public virtual string FilterByVendorCustom6
		{
			get
			{
				return _FilterByVendorCustom6;
			}
			set
			{
				value = value ?? string.Empty;
				if (_FilterByVendorCustom6 != value)
				{
					_FilterByVendorCustom6 = value;
					NonPersistentPropertyHasChanged("FilterByVendorCustom6");
				}
			}
		}

		public virtual string FilterByVendorCustom7
		{
			get
			{
				return _FilterByVendorCustom7;
			}
			set
			{
				value = value ?? string.Empty;
				if (_FilterByVendorCustom7 != value)
				{
					_FilterByVendorCustom7 = value;
					NonPersistentPropertyHasChanged("FilterByVendorCustom7");
				}
			}
		}

		public virtual string FilterByVendorCustom8
		{
			get
			{
				return _FilterByVendorCustom8;
			}
			set
			{
				value = value ?? string.Empty;
				if (_FilterByVendorCustom8 != value)
				{
					_FilterByVendorCustom8 = value;
					NonPersistentPropertyHasChanged("FilterByVendorCustom8");
				}
			}
		}

		public virtual string FilterByVendorCustom9
		{
			get
			{
				return _FilterByVendorCustom9;
			}
			set
			{
				value = value ?? string.Empty;
				if (_FilterByVendorCustom9 != value)
				{
					_FilterByVendorCustom9 = value;
					NonPersistentPropertyHasChanged("FilterByVendorCustom9");
				}
			}
		}

		public virtual string FilterByVendorCustom10
		{
			get
			{
				return _FilterByVendorCustom10;
			}
			set
			{
				value = value ?? string.Empty;
				if (_FilterByVendorCustom10 != value)
				{
					_FilterByVendorCustom10 = value;
					NonPersistentPropertyHasChanged("FilterByVendorCustom10");
				}
			}
		}

	
		// Column SavedReportSettings.Name 'ReportTitle'
		public virtual string ReportTitle
		{
			get
			{ 
				return _ReportTitle;
			}
			set
			{ 
				value = value ?? string.Empty;
				if (_ReportTitle != value)
				{
					_ReportTitle = value;				
					NonPersistentPropertyHasChanged("ReportTitle");
				}
			}
		}
		/// <summary>
		/// Tells whether ReportDescription came from the user (true) or from SetAutoDescription
		/// (false). It is saved both in the record metadata and in the Data XML.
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
	
		// Column SavedReportSettingsItem.GroupBy 'GroupBy'
		public virtual int GroupBy
		{
			get
			{ 
				return _GroupBy;
			}
			// GroupBy is a plain int and starts at 1 from SetStaticDefaultValues. The three sort
			// keys are nullable, and SortBy2 and SortBy3 stay null unless they are set.
			set
			{ 
				if (_GroupBy != value)
				{
					_GroupBy = value;				
					NonPersistentPropertyHasChanged("GroupBy");
				}
			}
		}

	
		// Column SavedReportSettingsItem.SortBy1 'SortBy1'
		public virtual int? SortBy1
		{
			get
			{ 
				return _SortBy1;
			}
			set
			{ 
				if (_SortBy1 != value)
				{
					_SortBy1 = value;				
					NonPersistentPropertyHasChanged("SortBy1");
				}
			}
		}

	
		// Column SavedReportSettingsItem.SortBy2 'SortBy2'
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

	
		// Column SavedReportSettingsItem.SortBy3 'SortBy3'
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
		/// Builds a new list on each call, so callers may change it. It holds the 17 filter
		/// property names, in the same order their properties are declared and written by ToXml:
		/// the three id filters, the four address filters, then custom fields 1 through 10.
		/// </summary>
		public virtual List<string> GetFilterByOptions()
		{
			return new List<string>{				
"FilterByVendorPaymentTermsId"
,				
"FilterByVendorOrderTaxCodeId"
,				
"FilterByVendorCurrencyId"
				,
				"FilterByCity"
				,
				"FilterByState"
				,
				"FilterByPostalCode"
				,
				"FilterByCountry"
,				
"FilterByVendorCustom1"
,				
"FilterByVendorCustom2"
,				
"FilterByVendorCustom3"
,				
"FilterByVendorCustom4"
,				
"FilterByVendorCustom5"
,				
"FilterByVendorCustom6"
,				
"FilterByVendorCustom7"
,				
"FilterByVendorCustom8"
,				
"FilterByVendorCustom9"
,				
"FilterByVendorCustom10"
			};
		}

		/// <summary>
		/// Returns a new, empty list on each call, so no filter name is listed as a default here.
		/// </summary>
		public virtual List<string> GetDefaultFilterByOptions()
		{

			
			List<string> defaultFilterByOptions = new List<string>();
			
			return defaultFilterByOptions;
		}

		/// <summary>
		/// Copies this object's metadata and serialized options onto an existing or new
		/// SavedReportSettings; it does not save anything. DataPortal_InsertBody uses it on a fresh
		/// record, and DataPortal_UpdateBody uses it on the record loaded from the database.
		/// </summary>
		public virtual void UpdateReportSettings(SavedReportSettings s)
		{
			s.Name = ReportTitle;
			s.Description = ReportDescription;
			s.IsManualDescription = IsManualDescription;
			s.SoftwareVersion = InFlowConstants.SoftwareVersion;
			// This literal must stay equal to the one checked in UpdateFromSavedReportSettings;
			// otherwise records written here fail to load again.
			s.ReportType = "VendorList";
			s.IsAutoSave = IsAutoSave;
			s.IsLandscape = IsLandscape;
			s.ShowFullOptions = ShowFullOptions;
			
			// The filter, sort and column settings travel only inside this XML string, not in
			// separate fields of the record.
			s.Data = ToXml();
		}

		/// <summary>
		/// Rejects any record whose ReportType is not "VendorList" with an OperationException
		/// before any state changes, so a wrong record leaves this object as it was.
		/// </summary>
		public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
		{
			if (s.ReportType != "VendorList")
			{
				throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");
			}
			
			// Metadata is applied first and the XML after it. ToXml also writes ReportTitle,
			// ReportDescription and IsManualDescription, so whatever FromXml restores for these
			// replaces the metadata values just copied.
			UpdateMetadataFromSavedReportSettings(s);
			SavedReportSettingsDeserializer.FromXml(this, s.Data);
			
			
		}

		/// <summary>
		/// Assigns backing fields instead of properties. This raises no change notifications, and
		/// the ReportDescription setter cannot force the manual flag to true, because the flag
		/// comes from the record as well. After a save, it is the step that carries the new record
		/// id and the last-modified values into this object.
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
		/// Builds a new SavedReportSettings filled from the current state, without saving it;
		/// DataPortal_InsertBody saves the result.
		/// </summary>
		public virtual SavedReportSettings GetReportSettings()
		{
			SavedReportSettings s = SavedReportSettings.NewSavedReportSettings();
			UpdateReportSettings(s);

			return s;
		}
		

			
		/// <summary>
		/// Serializes the options into an XML string with one root element, SavedReportSettings,
		/// and one child per property. The name string passed with each value is the key written
		/// for it, so renaming a property without changing its string keeps the old key in saved
		/// data.
		/// </summary>
		public virtual string ToXml()
		{
			using (MemoryStream stream = new MemoryStream())
			{
				// The writer encodes UTF-8 into the in-memory stream. The StreamReader below
				// decodes the same encoding and drops the byte-order mark the writer emits at the
				// start.
				XmlTextWriter xmlWriter = new XmlTextWriter(stream, System.Text.Encoding.UTF8);
				xmlWriter.WriteStartDocument();

				xmlWriter.WriteStartElement("SavedReportSettings");
				
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorPaymentTermsId, "FilterByVendorPaymentTermsId", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorOrderTaxCodeId, "FilterByVendorOrderTaxCodeId", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCurrencyId, "FilterByVendorCurrencyId", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCity, "FilterByCity", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByState, "FilterByState", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByPostalCode, "FilterByPostalCode", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCountry, "FilterByCountry", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom1, "FilterByVendorCustom1", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom2, "FilterByVendorCustom2", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom3, "FilterByVendorCustom3", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom4, "FilterByVendorCustom4", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom5, "FilterByVendorCustom5", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom6, "FilterByVendorCustom6", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom7, "FilterByVendorCustom7", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom8, "FilterByVendorCustom8", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom9, "FilterByVendorCustom9", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom10, "FilterByVendorCustom10", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ReportTitle, "ReportTitle", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ReportDescription, "ReportDescription", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(IsManualDescription, "IsManualDescription", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(GroupBy, "GroupBy", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy1, "SortBy1", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy2, "SortBy2", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy3, "SortBy3", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowName, "ShowName", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowRemarks, "ShowRemarks", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowDefaultPaymentTermsId, "ShowDefaultPaymentTermsId", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowDefaultOrderTaxCodeId, "ShowDefaultOrderTaxCodeId", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCurrencyId, "ShowCurrencyId", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowContactName, "ShowContactName", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowPhone, "ShowPhone", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowFax, "ShowFax", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowEmail, "ShowEmail", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowWebsite, "ShowWebsite", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowAddress, "ShowAddress", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowAddress1, "ShowAddress1", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowAddress2, "ShowAddress2", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCity, "ShowCity", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowState, "ShowState", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowPostalCode, "ShowPostalCode", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCountry, "ShowCountry", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowAddressRemarks, "ShowAddressRemarks", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowAddressType, "ShowAddressType", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom1, "ShowVendorCustom1", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom2, "ShowVendorCustom2", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom3, "ShowVendorCustom3", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom4, "ShowVendorCustom4", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom5, "ShowVendorCustom5", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom6, "ShowVendorCustom6", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom7, "ShowVendorCustom7", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom8, "ShowVendorCustom8", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom9, "ShowVendorCustom9", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom10, "ShowVendorCustom10", xmlWriter);
				// The list of shown search criteria is written like any other value;
				// WriteXmlProperty receives the list object itself, which may be null if the
				// ShownSearchCriteria setter was given null.
				SavedReportSettingsDeserializer.WriteXmlProperty(ShownSearchCriteria, "ShownSearchCriteria", xmlWriter);

				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndDocument();
				// Flush pushes the buffered XML into the stream, and rewinding to 0 lets ReadToEnd
				// start at the first byte. Without either step the returned string would be cut
				// short or empty.
				xmlWriter.Flush();
				stream.Position = 0;
				using (StreamReader reader = new StreamReader(stream, System.Text.Encoding.UTF8))
				{
					return reader.ReadToEnd();
				}
			}
		}
#endregion


#region Shared Members




		/// <summary>
		/// Subscribes whatever handler DoGetPropertyChangedEventHandler supplies to
		/// PropertyChanged; when it returns null, nothing is subscribed. The constructor and
		/// OnDeserialized both call it, so a new object and a deserialized copy each get the
		/// handler.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{

			PropertyChangedEventHandler CurrentPropertyChangedEventHandler = null;
			CurrentPropertyChangedEventHandler = DoGetPropertyChangedEventHandler();
			if (CurrentPropertyChangedEventHandler != null)
				this.PropertyChanged += CurrentPropertyChangedEventHandler;
		}
		/// <summary>
		/// Returns no handler at this level; a derived class overrides it to supply one.
		/// </summary>
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}
		/// <summary>
		/// Subscribes the handler again on an object rebuilt by deserialization, which includes a
		/// CSLA Clone, so the copy reacts to property changes as the source did.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			AddPropertyChangedHandler();
		}


		/// <summary>
		/// No authorization rules are registered, and the Can* methods below each return true, so
		/// these checks grant every operation unless a derived class overrides them.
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

		/// <summary>
		/// The order is deliberate. Static defaults are set first, so their property changes happen
		/// before any handler is attached and do not reach it. Rules are checked last, against the
		/// default state.
		/// </summary>
		protected GenReportVendorListParam()
		{
			/* Do not use to create a Csla object. Use DataPortal.Create() instead. */
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			ValidationRules.CheckRules();		
		}
		/// <summary>
		/// Exposes Clone through the IReportParam interface, so callers holding only the interface
		/// can copy the options.
		/// </summary>
		public IReportParam CloneReportParam()
		{
            return Clone();
		}
		/// <summary>
		/// Stamps the current user and runs the before-save hook, then saves through CSLA. The
		/// after-save hook runs on the object the save returns, not on this one, because the data
		/// portal hands back a separate instance. If validation fails, the exception is tagged and
		/// rethrown, and the after-save hook does not run.
		/// </summary>
		public override ReportVendorListParam Save()
		{
			GenDoBeforeSave();
			try{
				ReportVendorListParam returnValue = base.Save();
				returnValue.GenDoAfterSave();
				return returnValue;
			}catch(Csla.Validation.ValidationException ex){
				// Attaches this object to the exception's Data under "BusinessObject", so a
				// handler can reach the object that failed. The bare throw keeps the original
				// stack trace.
				ex.Data["BusinessObject"] = this;
				throw;
			}
		}

		/// <summary>
		/// Same as Save, including both hooks, but typed as IReportParam for interface callers.
		/// </summary>
		public IReportParam SaveReportParam()
		{
            return Save();
		}

		/// <summary>
		/// Writes the logged-in user id straight to the field, which raises no change notification,
		/// then calls the DoBeforeSave hook. Save calls it before base.Save, so the stamped value
		/// is already set when the data portal runs.
		/// </summary>
		internal virtual void GenDoBeforeSave()
		{
			_LastModUserId = CurrentSession.LoggedInUserId;

			DoBeforeSave();
		}

		internal virtual void GenDoAfterSave()
		{
			DoAfterSave();
			
		}
		internal virtual void DoBeforeSave()
		{
		}
		internal virtual void DoAfterSave()
		{
		}
		public virtual void UpdateDataAfterLoading()
		{					
		}

		/// <summary>
		/// Copies the broken rules into a new list, so a caller can change it without touching the
		/// object's own collection.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> ret = new List<BrokenRule>();
			ret.AddRange(BrokenRulesCollection);
			return ret;
		}

		/// <summary>
		/// Every data portal method parses SQL exceptions through this. A derived class can
		/// override it to use a different parser.
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}

#endregion

#region Public DataPortal Methods
		/// <summary>
		/// RunLocal keeps creation on the client. The constructor has already applied the static
		/// defaults, and this hook then lets a derived class add defaults before rules are checked.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			
			DoSetDefaultValues();
			ValidationRules.CheckRules();
			
		}

		//This is just an open hook. Override it if you want. 
		public virtual void DoSetDefaultValues() {
		
		}

		/// <summary>
		/// Exceptions are sorted three ways. A ServerReturnedException is rethrown as it is, a
		/// SqlException is turned into the parser's exception with this object attached, and
		/// anything else is wrapped in a ServerReturnedException that keeps the original as its
		/// inner exception. Rules are checked only after a successful load.
		/// </summary>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try{
				DataPortal_FetchBody(criteria);
			}catch(Exception ex){
				if(ex is Renrenex.Rapid.Base.ServerReturnedException){
					throw;
				}else if(ex is SqlException){
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				}else{
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
			ValidationRules.CheckRules();
		}
		
		/// <summary>
		/// A criteria holding a SavedReportSettings is used directly, with no lookup. Otherwise the
		/// record is fetched by id. Either way, the record then goes through the type check and
		/// state restore of UpdateFromSavedReportSettings.
		/// </summary>
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			SavedReportSettings s = criteria.SavedReport;
			if (s == null)
			{
				s = SavedReportSettings.GetSavedReportSettings(criteria.Id);
			}
			UpdateFromSavedReportSettings(s);
						
		}

		/// <summary>
		/// Runs inside a TransactionScope, so a failure while saving the record rolls back the
		/// insert. The exception handling matches DataPortal_Fetch.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
			try{
				DataPortal_InsertBody();
			}catch(Exception ex){
				if(ex is Renrenex.Rapid.Base.ServerReturnedException){
					throw;
				}else if(ex is SqlException){
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				}else{
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Builds a new record from the current state and saves it. The object the save returns is
		/// the one passed on, so the id and last-modified values assigned on insert flow back into
		/// this object.
		/// </summary>
		protected virtual void DataPortal_InsertBody()
		{
			SavedReportSettings s = GetReportSettings();
			s = s.Save();
			UpdateMetadataFromSavedReportSettings(s);
			

		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try{
				DataPortal_UpdateBody();
			}catch(Exception ex){
				// Unlike fetch, insert and delete, a CSLA DataPortalException is rethrown here
				// unchanged as well, so it is not wrapped in a ServerReturnedException.
				if(ex is Renrenex.Rapid.Base.ServerReturnedException || ex is Csla.DataPortalException){
					throw;
				}else if(ex is SqlException){
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				}else{
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}

		/// <summary>
		/// Loads the stored record by the current id, overwrites its name, description, flags and
		/// Data from this object, saves it, then copies its metadata back. All of this happens
		/// inside the ConnectionManager's using block and the TransactionScope of
		/// DataPortal_Update.
		/// </summary>
		protected virtual void DataPortal_UpdateBody()
		{
			
			{
				using (ConnectionManager cm=ConnectionManager.GetManager())
				{
					SavedReportSettings s = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);//We are just about to update it. This should never return a null. 
					UpdateReportSettings(s);
					s.Save();
					UpdateMetadataFromSavedReportSettings(s);
				}
			}
		}

		/// <summary>
		/// Deletes by this object's own id through the same path as a delete by criteria, so both
		/// share the exception translation.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			DataPortal_Delete(new Criteria(_SavedReportSettingsId));		
			
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria)
		{
			try{
				DataPortal_DeleteBody(criteria);
			}catch(Exception ex){
				if(ex is Renrenex.Rapid.Base.ServerReturnedException){
					throw;
				}else if(ex is SqlException){
					throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				}else{
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}
		/// <summary>
		/// Removes the record through the static delete on GenSavedReportSettings, using the id
		/// from the criteria.
		/// </summary>
		protected virtual void DataPortal_DeleteBody(Criteria criteria)
		{
			GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
		}
#endregion

#region Criteria


		[NonSerialized()]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportVendorListParam));
		
		/// <summary>
		/// Carries either an id or a ready SavedReportSettings, never both; each constructor sets
		/// only one. An id-only criteria leaves SavedReport null, which makes DataPortal_FetchBody
		/// query by id. A record-only criteria leaves Id at 0.
		/// </summary>
		[Serializable()]
		protected class Criteria : CriteriaBase
		{
			protected int _id;
			protected SavedReportSettings _savedReport;
			
			public int Id { get { return _id; } }
						
			public Criteria(int id) : base(typeof(ReportVendorListParam))
			{
				
				_id = id;
			}
			
			/// <summary>
			/// Lets a caller that already holds the record fetch this object from it without a
			/// second database read.
			/// </summary>
			public Criteria(SavedReportSettings s) : base(typeof(ReportVendorListParam))
			{
				
				_savedReport = s;
			}
			public SavedReportSettings SavedReport
			{
				get { return _savedReport; }
			}
		}
		
#endregion

#region Data Access

		// Column SavedReportSettings.LastModUserId 'LastModUserId'
		protected int _LastModUserId;

		// Column SavedReportSettings.LastModDttm 'LastModDttm'
		protected Csla.SmartDate _LastModDttm;

		// Column SavedReportSettings.IsAutoSave 'IsAutoSave'
		protected bool _IsAutoSave;

		// Column SavedReportSettings.IsLandscape 'IsLandscape'
		protected bool _IsLandscape;

		// Column SavedReportSettings.Description 'ReportDescription'
		protected string _ReportDescription = string.Empty;

        protected int? _FilterByVendorPaymentTermsId;
        protected int? _FilterByVendorOrderTaxCodeId;
        protected int? _FilterByVendorCurrencyId;
		/// <summary>
		/// String filters start empty rather than null, matching what their setters store.
		/// </summary>
		protected string _FilterByCity = string.Empty;
		protected string _FilterByState = string.Empty;
		protected string _FilterByPostalCode = string.Empty;
		protected string _FilterByCountry = string.Empty;
		protected string _FilterByVendorCustom1 = string.Empty;
		protected string _FilterByVendorCustom2 = string.Empty;
		protected string _FilterByVendorCustom3 = string.Empty;
		protected string _FilterByVendorCustom4 = string.Empty;
		protected string _FilterByVendorCustom5 = string.Empty;
		protected string _FilterByVendorCustom6 = string.Empty;
		protected string _FilterByVendorCustom7 = string.Empty;
		protected string _FilterByVendorCustom8 = string.Empty;
		protected string _FilterByVendorCustom9 = string.Empty;
		protected string _FilterByVendorCustom10 = string.Empty;

		// Column SavedReportSettings.Name 'ReportTitle'
		protected string _ReportTitle = string.Empty;
		/// <summary>
		/// Starts false, so a new object's description counts as automatic until the user sets it.
		/// </summary>
		protected bool _IsManualDescription;
		// Column SavedReportSettingsItem.GroupBy 'GroupBy'
		protected int _GroupBy;

		// Column SavedReportSettingsItem.SortBy1 'SortBy1'
		protected int? _SortBy1;

		// Column SavedReportSettingsItem.SortBy2 'SortBy2'
		protected int? _SortBy2;

		// Column SavedReportSettingsItem.SortBy3 'SortBy3'
		protected int? _SortBy3;

		/// <summary>
		/// Starts as an empty list, so ToXml and readers of ShownSearchCriteria get a list, not
		/// null, unless the setter is given null.
		/// </summary>
		protected List<int> _ShownSearchCriteria = new List<int>();
		
		// Column SavedReportSettings.ShowFullOptions 'ShowFullOptions'
		protected bool _ShowFullOptions;




		protected int _SavedReportSettingsId;
		/// <summary>
		/// An 8-byte array exposed read-only through Timestamp. Nothing in this class writes into
		/// it.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];

        /// <summary>
        /// Each shown column has a Show flag and an Enable flag, and all start true here. On a new
        /// instance, SetStaticDefaultValues then sets each Show flag, while the Enable flags keep
        /// this true value.
        /// </summary>
        protected bool _ShowName = true;
        protected bool _EnableShowName = true;
        protected bool _ShowRemarks = true;
        protected bool _EnableShowRemarks = true;
        protected bool _ShowDefaultPaymentTermsId = true;
        protected bool _EnableShowDefaultPaymentTermsId = true;
        protected bool _ShowDefaultOrderTaxCodeId = true;
        protected bool _EnableShowDefaultOrderTaxCodeId = true;
        protected bool _ShowCurrencyId = true;
        protected bool _EnableShowCurrencyId = true;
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
        protected bool _ShowVendorCustom1 = true;
        protected bool _EnableShowVendorCustom1 = true;
        protected bool _ShowVendorCustom2 = true;
        protected bool _EnableShowVendorCustom2 = true;
        protected bool _ShowVendorCustom3 = true;
        protected bool _EnableShowVendorCustom3 = true;
        protected bool _ShowVendorCustom4 = true;
        protected bool _EnableShowVendorCustom4 = true;
        protected bool _ShowVendorCustom5 = true;
        protected bool _EnableShowVendorCustom5 = true;
        protected bool _ShowVendorCustom6 = true;
        protected bool _EnableShowVendorCustom6 = true;
        protected bool _ShowVendorCustom7 = true;
        protected bool _EnableShowVendorCustom7 = true;
        protected bool _ShowVendorCustom8 = true;
        protected bool _EnableShowVendorCustom8 = true;
        protected bool _ShowVendorCustom9 = true;
        protected bool _EnableShowVendorCustom9 = true;
        protected bool _ShowVendorCustom10 = true;
        protected bool _EnableShowVendorCustom10 = true;


		public bool ShowName
		{
			get
			{
				return _ShowName;
			}
			set
			{
				if(_ShowName != value){
					_ShowName = value;
					PropertyHasChanged("ShowName");
				}
			}
		}

		/// <summary>
		/// Enable flags use PropertyHasChanged like the Show flags, but nothing here ties them to
		/// the matching Show flag. They are not written by ToXml or by UpdateShownColumns.
		/// </summary>
		public bool EnableShowName
		{
			get
			{
				return _EnableShowName;
			}
			set
			{
				if(_EnableShowName != value){
					_EnableShowName = value;
					PropertyHasChanged("EnableShowName");
				}
			}
		}

		public bool ShowRemarks
		{
			get
			{
				return _ShowRemarks;
			}
			set
			{
				if(_ShowRemarks != value){
					_ShowRemarks = value;
					PropertyHasChanged("ShowRemarks");
				}
			}
		}

		public bool EnableShowRemarks
		{
			get
			{
				return _EnableShowRemarks;
			}
			set
			{
				if(_EnableShowRemarks != value){
					_EnableShowRemarks = value;
					PropertyHasChanged("EnableShowRemarks");
				}
			}
		}

		public bool ShowDefaultPaymentTermsId
		{
			get
			{
				return _ShowDefaultPaymentTermsId;
			}
			set
			{
				if(_ShowDefaultPaymentTermsId != value){
					_ShowDefaultPaymentTermsId = value;
					PropertyHasChanged("ShowDefaultPaymentTermsId");
				}
			}
		}

		public bool EnableShowDefaultPaymentTermsId
		{
			get
			{
				return _EnableShowDefaultPaymentTermsId;
			}
			set
			{
				if(_EnableShowDefaultPaymentTermsId != value){
					_EnableShowDefaultPaymentTermsId = value;
					PropertyHasChanged("EnableShowDefaultPaymentTermsId");
				}
			}
		}

		public bool ShowDefaultOrderTaxCodeId
		{
			get
			{
				return _ShowDefaultOrderTaxCodeId;
			}
			set
			{
				if(_ShowDefaultOrderTaxCodeId != value){
					_ShowDefaultOrderTaxCodeId = value;
					PropertyHasChanged("ShowDefaultOrderTaxCodeId");
				}
			}
		}

		public bool EnableShowDefaultOrderTaxCodeId
		{
			get
			{
				return _EnableShowDefaultOrderTaxCodeId;
			}
			set
			{
				if(_EnableShowDefaultOrderTaxCodeId != value){
					_EnableShowDefaultOrderTaxCodeId = value;
					PropertyHasChanged("EnableShowDefaultOrderTaxCodeId");
				}
			}
		}

		public bool ShowCurrencyId
		{
			get
			{
				return _ShowCurrencyId;
			}
			set
			{
				if(_ShowCurrencyId != value){
					_ShowCurrencyId = value;
					PropertyHasChanged("ShowCurrencyId");
				}
			}
		}

		public bool EnableShowCurrencyId
		{
			get
			{
				return _EnableShowCurrencyId;
			}
			set
			{
				if(_EnableShowCurrencyId != value){
					_EnableShowCurrencyId = value;
					PropertyHasChanged("EnableShowCurrencyId");
				}
			}
		}

		public bool ShowContactName
		{
			get
			{
				return _ShowContactName;
			}
			set
			{
				if(_ShowContactName != value){
					_ShowContactName = value;
					PropertyHasChanged("ShowContactName");
				}
			}
		}

		public bool EnableShowContactName
		{
			get
			{
				return _EnableShowContactName;
			}
			set
			{
				if(_EnableShowContactName != value){
					_EnableShowContactName = value;
					PropertyHasChanged("EnableShowContactName");
				}
			}
		}

		public bool ShowPhone
		{
			get
			{
				return _ShowPhone;
			}
			set
			{
				if(_ShowPhone != value){
					_ShowPhone = value;
					PropertyHasChanged("ShowPhone");
				}
			}
		}

		public bool EnableShowPhone
		{
			get
			{
				return _EnableShowPhone;
			}
			set
			{
				if(_EnableShowPhone != value){
					_EnableShowPhone = value;
					PropertyHasChanged("EnableShowPhone");
				}
			}
		}

		public bool ShowFax
		{
			get
			{
				return _ShowFax;
			}
			set
			{
				if(_ShowFax != value){
					_ShowFax = value;
					PropertyHasChanged("ShowFax");
				}
			}
		}

		public bool EnableShowFax
		{
			get
			{
				return _EnableShowFax;
			}
			set
			{
				if(_EnableShowFax != value){
					_EnableShowFax = value;
					PropertyHasChanged("EnableShowFax");
				}
			}
		}

		public bool ShowEmail
		{
			get
			{
				return _ShowEmail;
			}
			set
			{
				if(_ShowEmail != value){
					_ShowEmail = value;
					PropertyHasChanged("ShowEmail");
				}
			}
		}

		public bool EnableShowEmail
		{
			get
			{
				return _EnableShowEmail;
			}
			set
			{
				if(_EnableShowEmail != value){
					_EnableShowEmail = value;
					PropertyHasChanged("EnableShowEmail");
				}
			}
		}

		public bool ShowWebsite
		{
			get
			{
				return _ShowWebsite;
			}
			set
			{
				if(_ShowWebsite != value){
					_ShowWebsite = value;
					PropertyHasChanged("ShowWebsite");
				}
			}
		}

		public bool EnableShowWebsite
		{
			get
			{
				return _EnableShowWebsite;
			}
			set
			{
				if(_EnableShowWebsite != value){
					_EnableShowWebsite = value;
					PropertyHasChanged("EnableShowWebsite");
				}
			}
		}

		public bool ShowAddress
		{
			get
			{
				return _ShowAddress;
			}
			set
			{
				if(_ShowAddress != value){
					_ShowAddress = value;
					PropertyHasChanged("ShowAddress");
				}
			}
		}

		public bool EnableShowAddress
		{
			get
			{
				return _EnableShowAddress;
			}
			set
			{
				if(_EnableShowAddress != value){
					_EnableShowAddress = value;
					PropertyHasChanged("EnableShowAddress");
				}
			}
		}

		public bool ShowAddress1
		{
			get
			{
				return _ShowAddress1;
			}
			set
			{
				if(_ShowAddress1 != value){
					_ShowAddress1 = value;
					PropertyHasChanged("ShowAddress1");
				}
			}
		}

		public bool EnableShowAddress1
		{
			get
			{
				return _EnableShowAddress1;
			}
			set
			{
				if(_EnableShowAddress1 != value){
					_EnableShowAddress1 = value;
					PropertyHasChanged("EnableShowAddress1");
				}
			}
		}

		public bool ShowAddress2
		{
			get
			{
				return _ShowAddress2;
			}
			set
			{
				if(_ShowAddress2 != value){
					_ShowAddress2 = value;
					PropertyHasChanged("ShowAddress2");
				}
			}
		}

		public bool EnableShowAddress2
		{
			get
			{
				return _EnableShowAddress2;
			}
			set
			{
				if(_EnableShowAddress2 != value){
					_EnableShowAddress2 = value;
					PropertyHasChanged("EnableShowAddress2");
				}
			}
		}

		public bool ShowCity
		{
			get
			{
				return _ShowCity;
			}
			set
			{
				if(_ShowCity != value){
					_ShowCity = value;
					PropertyHasChanged("ShowCity");
				}
			}
		}

		public bool EnableShowCity
		{
			get
			{
				return _EnableShowCity;
			}
			set
			{
				if(_EnableShowCity != value){
					_EnableShowCity = value;
					PropertyHasChanged("EnableShowCity");
				}
			}
		}

		public bool ShowState
		{
			get
			{
				return _ShowState;
			}
			set
			{
				if(_ShowState != value){
					_ShowState = value;
					PropertyHasChanged("ShowState");
				}
			}
		}

		public bool EnableShowState
		{
			get
			{
				return _EnableShowState;
			}
			set
			{
				if(_EnableShowState != value){
					_EnableShowState = value;
					PropertyHasChanged("EnableShowState");
				}
			}
		}

		public bool ShowPostalCode
		{
			get
			{
				return _ShowPostalCode;
			}
			set
			{
				if(_ShowPostalCode != value){
					_ShowPostalCode = value;
					PropertyHasChanged("ShowPostalCode");
				}
			}
		}

		public bool EnableShowPostalCode
		{
			get
			{
				return _EnableShowPostalCode;
			}
			set
			{
				if(_EnableShowPostalCode != value){
					_EnableShowPostalCode = value;
					PropertyHasChanged("EnableShowPostalCode");
				}
			}
		}

		public bool ShowCountry
		{
			get
			{
				return _ShowCountry;
			}
			set
			{
				if(_ShowCountry != value){
					_ShowCountry = value;
					PropertyHasChanged("ShowCountry");
				}
			}
		}

		public bool EnableShowCountry
		{
			get
			{
				return _EnableShowCountry;
			}
			set
			{
				if(_EnableShowCountry != value){
					_EnableShowCountry = value;
					PropertyHasChanged("EnableShowCountry");
				}
			}
		}

		public bool ShowAddressRemarks
		{
			get
			{
				return _ShowAddressRemarks;
			}
			set
			{
				if(_ShowAddressRemarks != value){
					_ShowAddressRemarks = value;
					PropertyHasChanged("ShowAddressRemarks");
				}
			}
		}

		public bool EnableShowAddressRemarks
		{
			get
			{
				return _EnableShowAddressRemarks;
			}
			set
			{
				if(_EnableShowAddressRemarks != value){
					_EnableShowAddressRemarks = value;
					PropertyHasChanged("EnableShowAddressRemarks");
				}
			}
		}

		public bool ShowAddressType
		{
			get
			{
				return _ShowAddressType;
			}
			set
			{
				if(_ShowAddressType != value){
					_ShowAddressType = value;
					PropertyHasChanged("ShowAddressType");
				}
			}
		}

		public bool EnableShowAddressType
		{
			get
			{
				return _EnableShowAddressType;
			}
			set
			{
				if(_EnableShowAddressType != value){
					_EnableShowAddressType = value;
					PropertyHasChanged("EnableShowAddressType");
				}
			}
		}

		public bool ShowVendorCustom1
		{
			get
			{
				return _ShowVendorCustom1;
			}
			set
			{
				if(_ShowVendorCustom1 != value){
					_ShowVendorCustom1 = value;
					PropertyHasChanged("ShowVendorCustom1");
				}
			}
		}

		public bool EnableShowVendorCustom1
		{
			get
			{
				return _EnableShowVendorCustom1;
			}
			set
			{
				if(_EnableShowVendorCustom1 != value){
					_EnableShowVendorCustom1 = value;
					PropertyHasChanged("EnableShowVendorCustom1");
				}
			}
		}

		public bool ShowVendorCustom2
		{
			get
			{
				return _ShowVendorCustom2;
			}
			set
			{
				if(_ShowVendorCustom2 != value){
					_ShowVendorCustom2 = value;
					PropertyHasChanged("ShowVendorCustom2");
				}
			}
		}

		public bool EnableShowVendorCustom2
		{
			get
			{
				return _EnableShowVendorCustom2;
			}
			set
			{
				if(_EnableShowVendorCustom2 != value){
					_EnableShowVendorCustom2 = value;
					PropertyHasChanged("EnableShowVendorCustom2");
				}
			}
		}

		public bool ShowVendorCustom3
		{
			get
			{
				return _ShowVendorCustom3;
			}
			set
			{
				if(_ShowVendorCustom3 != value){
					_ShowVendorCustom3 = value;
					PropertyHasChanged("ShowVendorCustom3");
				}
			}
		}

		public bool EnableShowVendorCustom3
		{
			get
			{
				return _EnableShowVendorCustom3;
			}
			set
			{
				if(_EnableShowVendorCustom3 != value){
					_EnableShowVendorCustom3 = value;
					PropertyHasChanged("EnableShowVendorCustom3");
				}
			}
		}

		public bool ShowVendorCustom4
		{
			get
			{
				return _ShowVendorCustom4;
			}
			set
			{
				if(_ShowVendorCustom4 != value){
					_ShowVendorCustom4 = value;
					PropertyHasChanged("ShowVendorCustom4");
				}
			}
		}

		public bool EnableShowVendorCustom4
		{
			get
			{
				return _EnableShowVendorCustom4;
			}
			set
			{
				if(_EnableShowVendorCustom4 != value){
					_EnableShowVendorCustom4 = value;
					PropertyHasChanged("EnableShowVendorCustom4");
				}
			}
		}

		public bool ShowVendorCustom5
		{
			get
			{
				return _ShowVendorCustom5;
			}
			set
			{
				if(_ShowVendorCustom5 != value){
					_ShowVendorCustom5 = value;
					PropertyHasChanged("ShowVendorCustom5");
				}
			}
		}

		public bool EnableShowVendorCustom5
		{
			get
			{
				return _EnableShowVendorCustom5;
			}
			set
			{
				if(_EnableShowVendorCustom5 != value){
					_EnableShowVendorCustom5 = value;
					PropertyHasChanged("EnableShowVendorCustom5");
				}
			}
		}

		public bool ShowVendorCustom6
		{
			get
			{
				return _ShowVendorCustom6;
			}
			set
			{
				if(_ShowVendorCustom6 != value){
					_ShowVendorCustom6 = value;
					PropertyHasChanged("ShowVendorCustom6");
				}
			}
		}

		public bool EnableShowVendorCustom6
		{
			get
			{
				return _EnableShowVendorCustom6;
			}
			set
			{
				if(_EnableShowVendorCustom6 != value){
					_EnableShowVendorCustom6 = value;
					PropertyHasChanged("EnableShowVendorCustom6");
				}
			}
		}

		public bool ShowVendorCustom7
		{
			get
			{
				return _ShowVendorCustom7;
			}
			set
			{
				if(_ShowVendorCustom7 != value){
					_ShowVendorCustom7 = value;
					PropertyHasChanged("ShowVendorCustom7");
				}
			}
		}

		public bool EnableShowVendorCustom7
		{
			get
			{
				return _EnableShowVendorCustom7;
			}
			set
			{
				if(_EnableShowVendorCustom7 != value){
					_EnableShowVendorCustom7 = value;
					PropertyHasChanged("EnableShowVendorCustom7");
				}
			}
		}

		public bool ShowVendorCustom8
		{
			get
			{
				return _ShowVendorCustom8;
			}
			set
			{
				if(_ShowVendorCustom8 != value){
					_ShowVendorCustom8 = value;
					PropertyHasChanged("ShowVendorCustom8");
				}
			}
		}

		public bool EnableShowVendorCustom8
		{
			get
			{
				return _EnableShowVendorCustom8;
			}
			set
			{
				if(_EnableShowVendorCustom8 != value){
					_EnableShowVendorCustom8 = value;
					PropertyHasChanged("EnableShowVendorCustom8");
				}
			}
		}

		public bool ShowVendorCustom9
		{
			get
			{
				return _ShowVendorCustom9;
			}
			set
			{
				if(_ShowVendorCustom9 != value){
					_ShowVendorCustom9 = value;
					PropertyHasChanged("ShowVendorCustom9");
				}
			}
		}

		public bool EnableShowVendorCustom9
		{
			get
			{
				return _EnableShowVendorCustom9;
			}
			set
			{
				if(_EnableShowVendorCustom9 != value){
					_EnableShowVendorCustom9 = value;
					PropertyHasChanged("EnableShowVendorCustom9");
				}
			}
		}

		public bool ShowVendorCustom10
		{
			get
			{
				return _ShowVendorCustom10;
			}
			set
			{
				if(_ShowVendorCustom10 != value){
					_ShowVendorCustom10 = value;
					PropertyHasChanged("ShowVendorCustom10");
				}
			}
		}

		public bool EnableShowVendorCustom10
		{
			get
			{
				return _EnableShowVendorCustom10;
			}
			set
			{
				if(_EnableShowVendorCustom10 != value){
					_EnableShowVendorCustom10 = value;
					PropertyHasChanged("EnableShowVendorCustom10");
				}
			}
		}

  		/// <summary>
  		/// The getter returns the live list, so a caller that adds to it changes this object's
  		/// state without any notification. The setter replaces the list without an equality check
  		/// or a change notification.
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
		/// Assigned without an equality check or notification. It is saved and loaded only through
		/// the record metadata, because ToXml does not write it.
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
		/// Turns a list of column ids into the 29 Show flags; each flag is true exactly when its id
		/// is in the list. For example, [20, 1, 7, 7, 99] sets ShowName, ShowPhone and
		/// ShowVendorCustom1 and clears the other 26; the repeated 7 and the unknown 99 have no
		/// effect. An empty list hides every column, and a null list throws at the first Contains
		/// call. The ids here must stay equal to those in GetShownColumns.
		/// </summary>
		public void UpdateShownColumns(List<int> selectedColumns)
		{
			ShowName = selectedColumns.Contains(1);
			ShowRemarks = selectedColumns.Contains(2);
			ShowDefaultPaymentTermsId = selectedColumns.Contains(3);
			ShowDefaultOrderTaxCodeId = selectedColumns.Contains(4);
			ShowCurrencyId = selectedColumns.Contains(5);
			ShowContactName = selectedColumns.Contains(6);
			ShowPhone = selectedColumns.Contains(7);
			ShowFax = selectedColumns.Contains(8);
			ShowEmail = selectedColumns.Contains(9);
			ShowWebsite = selectedColumns.Contains(10);
			ShowAddress = selectedColumns.Contains(11);
			ShowAddress1 = selectedColumns.Contains(12);
			ShowAddress2 = selectedColumns.Contains(13);
			ShowCity = selectedColumns.Contains(14);
			ShowState = selectedColumns.Contains(15);
			ShowPostalCode = selectedColumns.Contains(16);
			ShowCountry = selectedColumns.Contains(17);
			ShowAddressRemarks = selectedColumns.Contains(18);
			ShowAddressType = selectedColumns.Contains(19);
			ShowVendorCustom1 = selectedColumns.Contains(20);
			ShowVendorCustom2 = selectedColumns.Contains(21);
			ShowVendorCustom3 = selectedColumns.Contains(22);
			ShowVendorCustom4 = selectedColumns.Contains(23);
			ShowVendorCustom5 = selectedColumns.Contains(24);
			ShowVendorCustom6 = selectedColumns.Contains(25);
			ShowVendorCustom7 = selectedColumns.Contains(26);
			ShowVendorCustom8 = selectedColumns.Contains(27);
			ShowVendorCustom9 = selectedColumns.Contains(28);
			ShowVendorCustom10 = selectedColumns.Contains(29);
			
		}

		/// <summary>
		/// The reverse of UpdateShownColumns. It returns the ids of the shown columns in ascending
		/// order, one each. After UpdateShownColumns([20, 1, 7, 7, 99]) it returns [1, 7, 20]. On a
		/// new instance with the static defaults it returns [1, 6, 7, 9, 11].
		/// </summary>
		public List<int> GetShownColumns()
		{
			List<int> ret = new List<int>();
			if (ShowName)
				ret.Add(1);
			if (ShowRemarks)
				ret.Add(2);
			if (ShowDefaultPaymentTermsId)
				ret.Add(3);
			if (ShowDefaultOrderTaxCodeId)
				ret.Add(4);
			if (ShowCurrencyId)
				ret.Add(5);
			if (ShowContactName)
				ret.Add(6);
			if (ShowPhone)
				ret.Add(7);
			if (ShowFax)
				ret.Add(8);
			if (ShowEmail)
				ret.Add(9);
			if (ShowWebsite)
				ret.Add(10);
			if (ShowAddress)
				ret.Add(11);
			if (ShowAddress1)
				ret.Add(12);
			if (ShowAddress2)
				ret.Add(13);
			if (ShowCity)
				ret.Add(14);
			if (ShowState)
				ret.Add(15);
			if (ShowPostalCode)
				ret.Add(16);
			if (ShowCountry)
				ret.Add(17);
			if (ShowAddressRemarks)
				ret.Add(18);
			if (ShowAddressType)
				ret.Add(19);
			if (ShowVendorCustom1)
				ret.Add(20);
			if (ShowVendorCustom2)
				ret.Add(21);
			if (ShowVendorCustom3)
				ret.Add(22);
			if (ShowVendorCustom4)
				ret.Add(23);
			if (ShowVendorCustom5)
				ret.Add(24);
			if (ShowVendorCustom6)
				ret.Add(25);
			if (ShowVendorCustom7)
				ret.Add(26);
			if (ShowVendorCustom8)
				ret.Add(27);
			if (ShowVendorCustom9)
				ret.Add(28);
			if (ShowVendorCustom10)
				ret.Add(29);

			return ret;
		}
        #endregion

    }
#endregion

}
