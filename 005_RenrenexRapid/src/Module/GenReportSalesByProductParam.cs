/*
 * Holds the parameters for a sales-by-product report: filters, grouping, sorting, the
 * visible-column flags and the title and description. It stores them in a SavedReportSettings
 * record, whose Data field carries them as XML. A new object gets its defaults from
 * SetStaticDefaultValues in the constructor, and callers then change it through the property
 * setters. Save runs GenDoBeforeSave and then the CSLA data portal, which calls DataPortal_Insert
 * or DataPortal_Update; both copy this object into a SavedReportSettings through
 * UpdateReportSettings and ToXml and then copy the record's metadata back. DataPortal_Fetch goes
 * the other way through UpdateFromSavedReportSettings. Column numbers 1 to 29 link the list form
 * used by UpdateShownColumns and GetShownColumns to the individual Show flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Xml;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Csla.Core;
using Csla;
using Csla.Validation;

//To customize this business object class, edit ReportSalesByProductParam.cs.
// This class was auto-generated to hold the Buff field values from one or more tables.
// It is stored in its own file incase the code generator needs to update it.
// It should not be edited -- all changes should be saved to ReportSalesByProductParam.cs to prevent them from being overwritten.

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Automatically-generated file, do not modify
	/// </summary>
	[Serializable()]
	public class GenReportSalesByProductParam : RenrenexBusinessBase<ReportSalesByProductParam>, IReportParam // Parent business object
	{
		/// <summary>
		/// Tells DataPortal_Fetch and DataPortal_Delete which saved settings to use: either a
		/// record id or a SavedReportSettings object the caller already holds. Each constructor
		/// fills only one of the two, so the other stays 0 or null. DataPortal_FetchBody uses the
		/// object when it is present and falls back to the id only when it is null. Both
		/// constructors pass typeof(ReportSalesByProductParam) to CriteriaBase, which names the
		/// concrete subclass for the data portal rather than this base class.
		/// </summary>
		[Serializable()]
		protected class Criteria : CriteriaBase
		{
			/// <summary>
			/// Record id used for loading and deleting; it stays 0 when the criteria were built
			/// from a SavedReportSettings object.
			/// </summary>
			protected int _id;
			/// <summary>
			/// Settings supplied by the caller; when set, DataPortal_FetchBody reads from it and
			/// makes no lookup by id.
			/// </summary>
			protected SavedReportSettings _savedReport = null;
	
			public int Id 
			{
				get { return _id; }
			}
			
			public Criteria(int id) : base(typeof(ReportSalesByProductParam))
			{
				this._id = id;
			}
			
			public Criteria(SavedReportSettings s) : base(typeof(ReportSalesByProductParam))
			{
				this._savedReport = s;
			}

			public SavedReportSettings SavedReport{
				get { return _savedReport; }
			}
		}


		#region Business Properties And Methods

	
		#region buffer declarations for direct property values
		
		/// <summary>
		/// Key of the SavedReportSettings record behind these parameters. It stays 0 until
		/// UpdateMetadataFromSavedReportSettings copies it from a loaded or saved record, and
		/// GetIdValue returns it as this object's identity.
		/// </summary>
		protected int _SavedReportSettingsId; // field uses buffer: False
		/// <summary>
		/// Filled from the record's metadata and overwritten with the current session user in
		/// GenDoBeforeSave just before every Save.
		/// </summary>
		protected int _LastModUserId; // field uses buffer: False
		/// <summary>
		/// Set only from the record's metadata or through the LastModDttm setter; nothing in this
		/// class computes it.
		/// </summary>
		protected SmartDate _LastModDttm; // field uses buffer: False
		protected byte[] _Timestamp = new byte[8]; // field uses buffer: False
		protected bool _IsAutoSave; // field uses buffer: False
		protected bool _IsLandscape; // field uses buffer: False
		/// <summary>
		/// Free-text description. Its setter also marks the description as manual, which
		/// SetAutoDescription then undoes.
		/// </summary>
		protected string _ReportDescription = string.Empty; // field uses buffer: False
		/// <summary>
		/// Held by reference. The getter returns this same list, so a caller that adds or removes
		/// items in place changes the filter without any setter running and without a change
		/// notification.
		/// </summary>
		protected List<int> _FilterByOrderStatus = new List<int>(); // field uses buffer: False
		/// <summary>
		/// Each DateRange is created here and returned by reference, so editing its members in
		/// place raises no notification; only assigning a whole DateRange through the setter does.
		/// </summary>
		protected DateRange _FilterByInvoiceDate = new DateRange(); // field uses buffer: False
		protected DateRange _FilterByOrderDate = new DateRange(); // field uses buffer: False
		protected DateRange _FilterByRequestedShipDate = new DateRange(); // field uses buffer: False
		/// <summary>
		/// Nullable so that "no value" differs from 0; the setter treats null and 0 as different
		/// values.
		/// </summary>
		protected int? _FilterBySoCustomerId; // field uses buffer: False
		protected string _FilterBySoCustom1 = string.Empty; // field uses buffer: False
		protected string _FilterBySoCustom2 = string.Empty; // field uses buffer: False
		protected string _FilterBySoCustom3 = string.Empty; // field uses buffer: False
		protected int? _FilterBySoLocationId; // field uses buffer: False
		protected int? _FilterBySoPricingSchemeId; // field uses buffer: False
		protected string _FilterBySalesRep = string.Empty; // field uses buffer: False
		protected int? _FilterByCategoryId; // field uses buffer: False
		protected List<int> _FilterByProdId = new List<int>(); // field uses buffer: False
		protected string _FilterByProductCustom1 = string.Empty; // field uses buffer: False
		protected string _FilterByProductCustom2 = string.Empty; // field uses buffer: False
		protected string _FilterByProductCustom3 = string.Empty; // field uses buffer: False
		protected string _FilterByProductCustom4 = string.Empty; // field uses buffer: False
		protected string _FilterByProductCustom5 = string.Empty; // field uses buffer: False
		protected string _FilterByProductCustom6 = string.Empty; // field uses buffer: False
		protected string _FilterByProductCustom7 = string.Empty; // field uses buffer: False
		protected string _FilterByProductCustom8 = string.Empty; // field uses buffer: False
		protected string _FilterByProductCustom9 = string.Empty; // field uses buffer: False
		protected string _FilterByProductCustom10 = string.Empty; // field uses buffer: False
		/// <summary>
		/// Starts empty but is replaced in SetStaticDefaultValues with the display text of the
		/// sales-by-product report. Both UpdateReportSettings (as Name) and ToXml write it out.
		/// </summary>
		protected string _ReportTitle = string.Empty; // field uses buffer: False
		/// <summary>
		/// True after the description has been typed in through the ReportDescription setter, false
		/// after SetAutoDescription. It is saved both in the record metadata and in the XML.
		/// </summary>
		protected bool _IsManualDescription; // field uses buffer: False
		/// <summary>
		/// Grouping choice as a plain number. SetStaticDefaultValues sets it to 1, and this class
		/// gives no meaning to the values.
		/// </summary>
		protected int _GroupBy; // field uses buffer: False
		/// <summary>
		/// Three optional sort keys. SetStaticDefaultValues sets only SortBy1 (to 1), so SortBy2
		/// and SortBy3 stay null unless set.
		/// </summary>
		protected int? _SortBy1; // field uses buffer: False
		protected int? _SortBy2; // field uses buffer: False
		protected int? _SortBy3; // field uses buffer: False
		/// <summary>
		/// Written into the XML by ToXml, but its setter raises no change notification and does not
		/// mark the object changed.
		/// </summary>
		protected List<int> _ShownSearchCriteria = new List<int>(); // field uses buffer: False
		/// <summary>
		/// Not part of the XML. It travels through SavedReportSettings.ShowFullOptions in
		/// UpdateReportSettings and UpdateMetadataFromSavedReportSettings, and its setter also
		/// raises no notification.
		/// </summary>
		protected bool _ShowFullOptions; // field uses buffer: False
		// no extra buffer declarations are needed for replacement property values
		
		#endregion

		#region buffer declarations for computed property values
		
		protected bool _ShowItemNameDescription = true; // field uses buffer: False
		/// <summary>
		/// The Enable flags live only in memory. ToXml does not write them and
		/// SetStaticDefaultValues does not touch them, so they keep these initial true values
		/// unless code sets them after construction.
		/// </summary>
		protected bool _EnableShowItemNameDescription = true; // field uses buffer: False
		/// <summary>
		/// The Show flags start true here, but SetStaticDefaultValues overwrites every one of them
		/// in the constructor. Only the ones it sets to true stay true.
		/// </summary>
		protected bool _ShowCategoryOrder = true; // field uses buffer: False
		protected bool _EnableShowCategoryOrder = true; // field uses buffer: False
		protected bool _ShowOrderDate = true; // field uses buffer: False
		protected bool _EnableShowOrderDate = true; // field uses buffer: False
		protected bool _ShowCombinedDate = true; // field uses buffer: False
		protected bool _EnableShowCombinedDate = true; // field uses buffer: False
		protected bool _ShowRequestShipDate = true; // field uses buffer: False
		protected bool _EnableShowRequestShipDate = true; // field uses buffer: False
		protected bool _ShowOrderNumber = true; // field uses buffer: False
		protected bool _EnableShowOrderNumber = true; // field uses buffer: False
		protected bool _ShowSalesRep = true; // field uses buffer: False
		protected bool _EnableShowSalesRep = true; // field uses buffer: False
		protected bool _ShowPONumber = true; // field uses buffer: False
		protected bool _EnableShowPONumber = true; // field uses buffer: False
		protected bool _ShowLocation = true; // field uses buffer: False
		protected bool _EnableShowLocation = true; // field uses buffer: False
		protected bool _ShowCustomerName = true; // field uses buffer: False
		protected bool _EnableShowCustomerName = true; // field uses buffer: False
		protected bool _ShowPricingSchemeName = true; // field uses buffer: False
		protected bool _EnableShowPricingSchemeName = true; // field uses buffer: False
		protected bool _ShowSoCustom1 = true; // field uses buffer: False
		protected bool _EnableShowSoCustom1 = true; // field uses buffer: False
		protected bool _ShowSoCustom2 = true; // field uses buffer: False
		protected bool _EnableShowSoCustom2 = true; // field uses buffer: False
		protected bool _ShowSoCustom3 = true; // field uses buffer: False
		protected bool _EnableShowSoCustom3 = true; // field uses buffer: False
		protected bool _ShowProductCustom1 = true; // field uses buffer: False
		protected bool _EnableShowProductCustom1 = true; // field uses buffer: False
		protected bool _ShowProductCustom2 = true; // field uses buffer: False
		protected bool _EnableShowProductCustom2 = true; // field uses buffer: False
		protected bool _ShowProductCustom3 = true; // field uses buffer: False
		protected bool _EnableShowProductCustom3 = true; // field uses buffer: False
		protected bool _ShowProductCustom4 = true; // field uses buffer: False
		protected bool _EnableShowProductCustom4 = true; // field uses buffer: False
		protected bool _ShowProductCustom5 = true; // field uses buffer: False
		protected bool _EnableShowProductCustom5 = true; // field uses buffer: False
		protected bool _ShowProductCustom6 = true; // field uses buffer: False
		protected bool _EnableShowProductCustom6 = true; // field uses buffer: False
		protected bool _ShowProductCustom7 = true; // field uses buffer: False
		protected bool _EnableShowProductCustom7 = true; // field uses buffer: False
		protected bool _ShowProductCustom8 = true; // field uses buffer: False
		protected bool _EnableShowProductCustom8 = true; // field uses buffer: False
		protected bool _ShowProductCustom9 = true; // field uses buffer: False
		protected bool _EnableShowProductCustom9 = true; // field uses buffer: False
		protected bool _ShowProductCustom10 = true; // field uses buffer: False
		protected bool _EnableShowProductCustom10 = true; // field uses buffer: False
		protected bool _ShowSalesQuantity = true; // field uses buffer: False
		protected bool _EnableShowSalesQuantity = true; // field uses buffer: False
		protected bool _ShowCuHRevenue = true; // field uses buffer: False
		protected bool _EnableShowCuHRevenue = true; // field uses buffer: False
		protected bool _ShowCuFRevenue = true; // field uses buffer: False
		protected bool _EnableShowCuFRevenue = true; // field uses buffer: False
		protected bool _ShowCuHSalesCost = true; // field uses buffer: False
		protected bool _EnableShowCuHSalesCost = true; // field uses buffer: False
		protected bool _ShowCuHSalesProfit = true; // field uses buffer: False
		protected bool _EnableShowCuHSalesProfit = true; // field uses buffer: False
		
		#endregion

		#region Constructors
	
		/// <summary>
		/// Construction order matters. Defaults are applied first, then the optional handler is
		/// attached, so the handler never sees the default assignments; the rules are checked last,
		/// once every default is in place.
		/// </summary>
		protected GenReportSalesByProductParam() 
		{ 
			/* Require use of factory methods */
	
			this.SetStaticDefaultValues();
			
			// Attaching the handler after SetStaticDefaultValues keeps the many Show and default
			// setters from firing it during construction.
			this.AddPropertyChangedHandler();

			// update rules (from default values)
			ValidationRules.CheckRules();
		}
			
		#endregion


		#region Public Properties

		/// <summary>
		/// Marks this property as the primary key and an identity value for data-binding tools that
		/// read DataObjectFieldAttribute.
		/// </summary>
		[System.ComponentModel.DataObjectFieldAttribute(true, true)]
		public virtual int SavedReportSettingsId
		{
			get { return _SavedReportSettingsId; }
		}


		/// <summary>
		/// Returns the array itself rather than a copy, so a caller could change its bytes without
		/// a setter.
		/// </summary>
		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
		}


		public virtual int LastModUserId
		{
			get
			{
				return _LastModUserId;
			}
			set
			{
				// The equality check prevents a same-value assignment from marking the object
				// changed and rerunning the rules.
				if (_LastModUserId != value)
				{
					_LastModUserId = value;
					// CSLA's PropertyHasChanged marks the object dirty, rechecks the validation
					// rules for this property and raises PropertyChanged.
					PropertyHasChanged("LastModUserId");
				}
			}
		}

		public virtual SmartDate LastModDttm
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
		
		
		/// <summary>
		/// Setting this property is treated as a manual edit. Code that wants to set a generated
		/// description must call SetAutoDescription instead, or IsManualDescription will be left
		/// true.
		/// </summary>
		public virtual string ReportDescription
		{
			get
			{
			    return _ReportDescription; 
			}
			set
			{
                // Null is stored as an empty string, so the value never becomes null through this
                // setter and the comparison below treats null and "" the same.
                if (value == null)
                {
                    value = string.Empty;
                }
                
                if (_ReportDescription != value)
                {
                    // The flag is written to the field directly, so no separate notification for
                    // IsManualDescription is raised; the ReportDescription notification that
                    // follows is the only one.
                    _ReportDescription = value;
                    // Mark changed manually because of enum selector in UI
                    _IsManualDescription = true;
                	PropertyHasChanged("ReportDescription");
                }
			}
		}
		
		/// <summary>
		/// Assigns a description that was built automatically and clears the manual flag. The order
		/// is required: the ReportDescription setter sets the flag to true, so clearing it first
		/// would be undone at once. If the new text equals the current text, the setter does
		/// nothing and only the flag is cleared.
		/// </summary>
		protected virtual void SetAutoDescription(string newDescription)
		{
		    ReportDescription = newDescription;
		    IsManualDescription = false; 
		}
		
		/// <summary>
		/// List filter of order statuses. The setter swaps the whole list and does not copy it.
		/// </summary>
		public virtual List<int> FilterByOrderStatus
		{
			get { return _FilterByOrderStatus; }
    			
			set
			{
				// Compares references only. Assigning a new list with the same contents, for
				// example [2, 3] replacing another [2, 3], still counts as a change, while
				// changing the current list in place never reaches this check.
				if (!object.ReferenceEquals(_FilterByOrderStatus, value))
				{
			        _FilterByOrderStatus = value;
			        // The filter, title, grouping and sorting setters report through
			        // NonPersistentPropertyHasChanged, not PropertyHasChanged.
			        NonPersistentPropertyHasChanged("FilterByOrderStatus");
				}
			}
		}

		public virtual DateRange FilterByInvoiceDate
		{
			get { return _FilterByInvoiceDate; }
    			
			set
			{
				// No equality check: every assignment, even of the same DateRange instance, raises
				// a notification.
				_FilterByInvoiceDate = value;
			    NonPersistentPropertyHasChanged("FilterByInvoiceDate");
			}
		}

		public virtual DateRange FilterByOrderDate
		{
			get { return _FilterByOrderDate; }
    			
			set
			{
				_FilterByOrderDate = value;
			    NonPersistentPropertyHasChanged("FilterByOrderDate");
			}
		}

		public virtual DateRange FilterByRequestedShipDate
		{
			get { return _FilterByRequestedShipDate; }
    			
			set
			{
				_FilterByRequestedShipDate = value;
			    NonPersistentPropertyHasChanged("FilterByRequestedShipDate");
			}
		}
		
		
		/// <summary>
		/// Optional customer filter. The comparison below is built to handle null.
		/// </summary>
		public virtual int? FilterBySoCustomerId
		{
			get { return _FilterBySoCustomerId; }
    			
			set
			{
				// Both the value and HasValue are compared, because GetValueOrDefault alone cannot
				// tell null from 0. For example, going from null to 0 gives 0 == 0 on values but
				// HasValue false vs true, so it counts as a change; going from 5 to 5 does not.
				if ((_FilterBySoCustomerId.GetValueOrDefault() != value.GetValueOrDefault()) || (_FilterBySoCustomerId.HasValue != value.HasValue))
				{
			        _FilterBySoCustomerId = value;
			        NonPersistentPropertyHasChanged("FilterBySoCustomerId");
				}
			}
		}

		/// <summary>
		/// Free-text custom filters follow the same rule as ReportDescription: null becomes "", and
		/// only a real change notifies.
		/// </summary>
		public virtual string FilterBySoCustom1
		{
			get
			{
			    return _FilterBySoCustom1; 
			}
			set
			{
                if (value == null)
                {
                    value = string.Empty;
                }
                
                if (_FilterBySoCustom1 != value)
                {
                    _FilterBySoCustom1 = value;
                	NonPersistentPropertyHasChanged("FilterBySoCustom1");
                }
			}
		}

		public virtual string FilterBySoCustom2
		{
			get
			{
			    return _FilterBySoCustom2; 
			}
			set
			{
                if (value == null)
                {
                    value = string.Empty;
                }
                
                if (_FilterBySoCustom2 != value)
                {
                    _FilterBySoCustom2 = value;
                	NonPersistentPropertyHasChanged("FilterBySoCustom2");
                }
			}
		}

		public virtual string FilterBySoCustom3
		{
			get
			{
			    return _FilterBySoCustom3; 
			}
			set
			{
                if (value == null)
                {
                    value = string.Empty;
                }
                
                if (_FilterBySoCustom3 != value)
                {
                    _FilterBySoCustom3 = value;
                	NonPersistentPropertyHasChanged("FilterBySoCustom3");
                }
			}
		}
		
		
		/// <summary>
		/// Location and pricing-scheme filters use the same null-aware comparison as
		/// FilterBySoCustomerId.
		/// </summary>
		public virtual int? FilterBySoLocationId
		{
			get { return _FilterBySoLocationId; }
    			
			set
			{
				if ((_FilterBySoLocationId.GetValueOrDefault() != value.GetValueOrDefault()) || (_FilterBySoLocationId.HasValue != value.HasValue))
				{
			        _FilterBySoLocationId = value;
			        NonPersistentPropertyHasChanged("FilterBySoLocationId");
				}
			}
		}
		
		
		public virtual int? FilterBySoPricingSchemeId
		{
			get { return _FilterBySoPricingSchemeId; }
    			
			set
			{
				if ((_FilterBySoPricingSchemeId.GetValueOrDefault() != value.GetValueOrDefault()) || (_FilterBySoPricingSchemeId.HasValue != value.HasValue))
				{
			        _FilterBySoPricingSchemeId = value;
			        NonPersistentPropertyHasChanged("FilterBySoPricingSchemeId");
				}
			}
		}
		
		/// <summary>
		/// Sales rep filter by text, with null stored as an empty string.
		/// </summary>
		public virtual string FilterBySalesRep
		{
			get
			{
			    return _FilterBySalesRep; 
			}
			set
			{
                if (value == null)
                {
                    value = string.Empty;
                }
                
                if (_FilterBySalesRep != value)
                {
                    _FilterBySalesRep = value;
                	NonPersistentPropertyHasChanged("FilterBySalesRep");
                }
			}
		}
		
		
		/// <summary>
		/// Optional category filter. Null and 0 are different values here.
		/// </summary>
		public virtual int? FilterByCategoryId
		{
			get { return _FilterByCategoryId; }
    			
			set
			{
				if ((_FilterByCategoryId.GetValueOrDefault() != value.GetValueOrDefault()) || (_FilterByCategoryId.HasValue != value.HasValue))
				{
			        _FilterByCategoryId = value;
			        NonPersistentPropertyHasChanged("FilterByCategoryId");
				}
			}
		}
		
		/// <summary>
		/// Product list filter with the same reference-only comparison as FilterByOrderStatus.
		/// </summary>
		public virtual List<int> FilterByProdId
		{
			get { return _FilterByProdId; }
    			
			set
			{
				if (!object.ReferenceEquals(_FilterByProdId, value))
				{
			        _FilterByProdId = value;
			        NonPersistentPropertyHasChanged("FilterByProdId");
				}
			}
		}

		/// <summary>
		/// The ten product custom filters below differ only in their field. Each turns null into ""
		/// and notifies only on a real change.
		/// </summary>
		public virtual string FilterByProductCustom1
		{
			get
			{
			    return _FilterByProductCustom1; 
			}
			set
			{
                if (value == null)
                {
                    value = string.Empty;
                }
                
                if (_FilterByProductCustom1 != value)
                {
                    _FilterByProductCustom1 = value;
                	NonPersistentPropertyHasChanged("FilterByProductCustom1");
                }
			}
		}

		public virtual string FilterByProductCustom2
		{
			get
			{
			    return _FilterByProductCustom2; 
			}
			set
			{
                if (value == null)
                {
                    value = string.Empty;
                }
                
                if (_FilterByProductCustom2 != value)
                {
                    _FilterByProductCustom2 = value;
                	NonPersistentPropertyHasChanged("FilterByProductCustom2");
                }
			}
		}

		public virtual string FilterByProductCustom3
		{
			get
			{
			    return _FilterByProductCustom3; 
			}
			set
			{
                if (value == null)
                {
                    value = string.Empty;
                }
                
                if (_FilterByProductCustom3 != value)
                {
                    _FilterByProductCustom3 = value;
                	NonPersistentPropertyHasChanged("FilterByProductCustom3");
                }
			}
		}

		public virtual string FilterByProductCustom4
		{
			get
			{
			    return _FilterByProductCustom4; 
			}
			set
			{
                if (value == null)
                {
                    value = string.Empty;
                }
                
                if (_FilterByProductCustom4 != value)
                {
                    _FilterByProductCustom4 = value;
                	NonPersistentPropertyHasChanged("FilterByProductCustom4");
                }
			}
		}

		public virtual string FilterByProductCustom5
		{
			get
			{
			    return _FilterByProductCustom5; 
			}
			set
			{
                if (value == null)
                {
                    value = string.Empty;
                }
                
                if (_FilterByProductCustom5 != value)
                {
                    _FilterByProductCustom5 = value;
                	NonPersistentPropertyHasChanged("FilterByProductCustom5");
                }
			}
		}

		public virtual string FilterByProductCustom6
		{
			get
			{
			    return _FilterByProductCustom6; 
			}
			set
			{
                if (value == null)
                {
                    value = string.Empty;
                }
                
                if (_FilterByProductCustom6 != value)
                {
                    _FilterByProductCustom6 = value;
                	NonPersistentPropertyHasChanged("FilterByProductCustom6");
                }
			}
		}

		public virtual string FilterByProductCustom7
		{
			get
			{
			    return _FilterByProductCustom7; 
			}
			set
			{
                if (value == null)
                {
                    value = string.Empty;
                }
                
                if (_FilterByProductCustom7 != value)
                {
                    _FilterByProductCustom7 = value;
                	NonPersistentPropertyHasChanged("FilterByProductCustom7");
                }
			}
		}

		public virtual string FilterByProductCustom8
		{
			get
			{
			    return _FilterByProductCustom8; 
			}
			set
			{
                if (value == null)
                {
                    value = string.Empty;
                }
                
                if (_FilterByProductCustom8 != value)
                {
                    _FilterByProductCustom8 = value;
                	NonPersistentPropertyHasChanged("FilterByProductCustom8");
                }
			}
		}

		public virtual string FilterByProductCustom9
		{
			get
			{
			    return _FilterByProductCustom9; 
			}
			set
			{
                if (value == null)
                {
                    value = string.Empty;
                }
                
                if (_FilterByProductCustom9 != value)
                {
                    _FilterByProductCustom9 = value;
                	NonPersistentPropertyHasChanged("FilterByProductCustom9");
                }
			}
		}

		public virtual string FilterByProductCustom10
		{
			get
			{
			    return _FilterByProductCustom10; 
			}
			set
			{
                if (value == null)
                {
                    value = string.Empty;
                }
                
                if (_FilterByProductCustom10 != value)
                {
                    _FilterByProductCustom10 = value;
                	NonPersistentPropertyHasChanged("FilterByProductCustom10");
                }
			}
		}
		
		/// <summary>
		/// Unlike ReportDescription, changing the title leaves IsManualDescription untouched and
		/// notifies through NonPersistentPropertyHasChanged.
		/// </summary>
		public virtual string ReportTitle
		{
			get
			{
			    return _ReportTitle; 
			}
			set
			{
                if (value == null)
                {
                    value = string.Empty;
                }
                
                if (_ReportTitle != value)
                {
                    _ReportTitle = value;
                	NonPersistentPropertyHasChanged("ReportTitle");
                }
			}
		}
		
		/// <summary>
		/// Public setter for the manual flag. SetAutoDescription uses it to clear the flag after
		/// the description setter has set it.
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
		
		/// <summary>
		/// Plain int setter with no range check, so any number is stored and written to the XML
		/// as-is.
		/// </summary>
		public virtual int GroupBy
		{
			get
			{
			    return _GroupBy; 
			}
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
		/// Sort keys use the same null-aware comparison as the nullable filters, so clearing a key
		/// to null from 0 notifies.
		/// </summary>
		public virtual int? SortBy1
		{
			get { return _SortBy1; }
    			
			set
			{
				if ((_SortBy1.GetValueOrDefault() != value.GetValueOrDefault()) || (_SortBy1.HasValue != value.HasValue))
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
				if ((_SortBy2.GetValueOrDefault() != value.GetValueOrDefault()) || (_SortBy2.HasValue != value.HasValue))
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
				if ((_SortBy3.GetValueOrDefault() != value.GetValueOrDefault()) || (_SortBy3.HasValue != value.HasValue))
				{
			        _SortBy3 = value;
			        NonPersistentPropertyHasChanged("SortBy3");
				}
			}
		}

		/// <summary>
		/// Auto-style property with no notification. Assigning null would reach ToXml unchanged.
		/// </summary>
		public List<int> ShownSearchCriteria 
		{
		    get { return _ShownSearchCriteria; }
		    set { _ShownSearchCriteria = value; }
		}

		/// <summary>
		/// Plain flag with no notification. It is copied to and from the record metadata, not the
		/// XML.
		/// </summary>
		public bool ShowFullOptions 
		{
			get {return _ShowFullOptions;}
			set {_ShowFullOptions = value;}
		}
				
		#endregion

		#region Public Methods
		#region IReportParam Members

		/// <summary>
		/// Returns a new list of all 23 filter property names on each call. The names match both
		/// the property names and the element names ToXml writes, so a name added here without a
		/// matching property and XML entry would not line up.
		/// </summary>
		public virtual List<string> GetFilterByOptions()
		{
		    return new List<string>()
		        {
		            "FilterByOrderStatus",
                    "FilterByInvoiceDate",
                    "FilterByOrderDate",
                    "FilterByRequestedShipDate",
                    "FilterBySoCustomerId",
                    "FilterBySoCustom1",
                    "FilterBySoCustom2",
                    "FilterBySoCustom3",
                    "FilterBySoLocationId",
                    "FilterBySoPricingSchemeId",
                    "FilterBySalesRep",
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
		/// No filter is on by default for this report; each call returns a new, empty list.
		/// </summary>
		public virtual List<string> GetDefaultFilterByOptions()
		{
		    List<string> items = new List<string>();
		    return items;
		}
		
		/// <summary>
		/// Copies this object into a SavedReportSettings record. The title and description become
		/// the record's Name and Description, the flags go to their own fields, and everything else
		/// goes into Data as the XML from ToXml. LastModUserId, LastModDttm and the id are not
		/// copied, so those stay as they were on the record.
		/// </summary>
		public virtual void UpdateReportSettings(SavedReportSettings s)
		{
		    s.Name = this.ReportTitle;
		    s.Description = this.ReportDescription;
		    s.IsManualDescription = this.IsManualDescription;
			// Stamps the record with the running software version each time it is written.
			s.SoftwareVersion = InFlowConstants.SoftwareVersion;
			// This literal is the type tag that UpdateFromSavedReportSettings checks when loading,
			// so both places must keep the same text.
			s.ReportType = "SalesByProductDetails";
			s.IsAutoSave = this.IsAutoSave;
			s.IsLandscape = this.IsLandscape;
			s.ShowFullOptions = this.ShowFullOptions;
			// The whole serialized parameter set, built fresh from the current property values on
			// every call.
			s.Data = this.ToXml();
		}

		/// <summary>
		/// Loads a saved record into this object after checking its type tag. Metadata is copied
		/// first, then SavedReportSettingsDeserializer applies the XML in Data. ToXml also writes
		/// ReportTitle, ReportDescription and IsManualDescription, so those appear in both sources.
		/// </summary>
		public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
		{
			// Rejects settings saved for any other report type before any field is touched, so a
			// failed load leaves this object unchanged.
			if (s.ReportType != "SalesByProductDetails")
			{
				throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");
			}
			
			this.UpdateMetadataFromSavedReportSettings(s);
			SavedReportSettingsDeserializer.FromXml(this, s.Data);
		}
		
		/// <summary>
		/// Copies the record's metadata straight into the fields, bypassing the setters. No change
		/// notifications or rule checks happen, and a null Name or Description is stored as null
		/// rather than turned into an empty string. DataPortal_FetchBody, DataPortal_InsertBody and
		/// DataPortal_UpdateBody all call it.
		/// </summary>
		protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s)
		{
            this._ReportTitle = s.Name;
		    this._ReportDescription = s.Description;
		    this._IsManualDescription = s.IsManualDescription;
		    this._LastModUserId = s.LastModUserId;
            this._LastModDttm = s.LastModDttm;
    	    // This is where a newly inserted object gets its database key, which GetIdValue and
    	    // the delete path then rely on.
    	    this._SavedReportSettingsId = s.SavedReportSettingsId; 
		    this._IsAutoSave = s.IsAutoSave;
		    this._IsLandscape = s.IsLandscape;
		    this._ShowFullOptions = s.ShowFullOptions;
		}
		
		
		/// <summary>
		/// Builds a new, unsaved settings record filled from this object. DataPortal_InsertBody
		/// uses it to create the row.
		/// </summary>
		public virtual SavedReportSettings GetReportSettings()
		{
		    SavedReportSettings s = SavedReportSettings.NewSavedReportSettings();
		    this.UpdateReportSettings(s);
		    return s;
		}
	    // Copy all serializable fields to a xml element
	    public virtual String ToXml() 
	    {

	        // Serializes the parameters to an XML string with a root element named
	        // SavedReportSettings. Each value is written through
	        // SavedReportSettingsDeserializer.WriteXmlProperty under its property name. The 23
	        // filters come first, then the title, description, manual flag, grouping and the three
	        // sort keys, then all 29 Show flags and ShownSearchCriteria. The Enable flags,
	        // IsAutoSave, IsLandscape and ShowFullOptions are not written here.
	        using(MemoryStream xmlStream = new MemoryStream()) {

	            // Writes into the memory stream as UTF-8, and the XML declaration states that
	            // encoding.
	            XmlTextWriter xmlWriter = new XmlTextWriter(xmlStream, Encoding.UTF8);
	            xmlWriter.WriteStartDocument();
	            xmlWriter.WriteStartElement("SavedReportSettings");

                // Element names here must match the names the deserializer reads back in
                // UpdateFromSavedReportSettings; renaming one on one side only would drop that
                // value on load.
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByOrderStatus, "FilterByOrderStatus", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByInvoiceDate, "FilterByInvoiceDate", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByOrderDate, "FilterByOrderDate", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByRequestedShipDate, "FilterByRequestedShipDate", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoCustomerId, "FilterBySoCustomerId", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoCustom1, "FilterBySoCustom1", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoCustom2, "FilterBySoCustom2", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoCustom3, "FilterBySoCustom3", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoLocationId, "FilterBySoLocationId", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySoPricingSchemeId, "FilterBySoPricingSchemeId", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterBySalesRep, "FilterBySalesRep", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCategoryId, "FilterByCategoryId", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProdId, "FilterByProdId", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom1, "FilterByProductCustom1", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom2, "FilterByProductCustom2", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom3, "FilterByProductCustom3", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom4, "FilterByProductCustom4", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom5, "FilterByProductCustom5", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom6, "FilterByProductCustom6", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom7, "FilterByProductCustom7", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom8, "FilterByProductCustom8", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom9, "FilterByProductCustom9", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom10, "FilterByProductCustom10", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportTitle, "ReportTitle", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportDescription, "ReportDescription", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.IsManualDescription, "IsManualDescription", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.GroupBy, "GroupBy", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy1, "SortBy1", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy2, "SortBy2", xmlWriter);
                SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy3, "SortBy3", xmlWriter);
				// The Show flags are written in the same order as column numbers 1 to 29 used by
				// UpdateShownColumns and GetShownColumns.
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowItemNameDescription, "ShowItemNameDescription", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCategoryOrder, "ShowCategoryOrder", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowOrderDate, "ShowOrderDate", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCombinedDate, "ShowCombinedDate", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowRequestShipDate, "ShowRequestShipDate", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowOrderNumber, "ShowOrderNumber", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowSalesRep, "ShowSalesRep", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPONumber, "ShowPONumber", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowLocation, "ShowLocation", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCustomerName, "ShowCustomerName", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowPricingSchemeName, "ShowPricingSchemeName", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowSoCustom1, "ShowSoCustom1", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowSoCustom2, "ShowSoCustom2", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowSoCustom3, "ShowSoCustom3", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom1, "ShowProductCustom1", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom2, "ShowProductCustom2", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom3, "ShowProductCustom3", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom4, "ShowProductCustom4", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom5, "ShowProductCustom5", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom6, "ShowProductCustom6", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom7, "ShowProductCustom7", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom8, "ShowProductCustom8", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom9, "ShowProductCustom9", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom10, "ShowProductCustom10", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowSalesQuantity, "ShowSalesQuantity", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHRevenue, "ShowCuHRevenue", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuFRevenue, "ShowCuFRevenue", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHSalesCost, "ShowCuHSalesCost", xmlWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHSalesProfit, "ShowCuHSalesProfit", xmlWriter);
                // ShownSearchCriteria is the only list besides the two filter lists that goes into
                // the XML.
                SavedReportSettingsDeserializer.WriteXmlProperty(this.ShownSearchCriteria, "ShownSearchCriteria", xmlWriter);

	            xmlWriter.WriteEndElement();
	            xmlWriter.WriteEndDocument();
	            // Without Flush, buffered output may not yet be in the stream, and the text read
	            // back below could be cut short.
	            xmlWriter.Flush();
	            // Rewinds to the start so the reader sees the whole document and not an empty
	            // tail.
	            xmlStream.Position = 0;

	            // Decodes the bytes back to text. Disposing the reader also closes the memory
	            // stream, after which the outer using has nothing left to release.
	            using(StreamReader xmlReader = new StreamReader(xmlStream, Encoding.UTF8)) {

	                String xmlData = xmlReader.ReadToEnd();
	                return xmlData;
	            }
	        }
	    }
	    #endregion

		#endregion
		
		/// <summary>
		/// Attaches the handler returned by DoGetPropertyChangedEventHandler, if any. It is called
		/// both from the constructor and after deserialization, so any handler a subclass supplies
		/// is present on constructed objects and on deserialized copies alike.
		/// </summary>
		protected virtual void AddPropertyChangedHandler()
		{
		    PropertyChangedEventHandler handler = DoGetPropertyChangedEventHandler();
            if (handler != null)
            {
                this.PropertyChanged += new PropertyChangedEventHandler(handler);
            }
		}
		
		/// <summary>
		/// Hook for subclasses. Returning null, as here, means no handler is attached.
		/// </summary>
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
		    return null;
		}

		/// <summary>
		/// Runs after the object has been deserialized, for example after Clone or a data-portal
		/// round trip, and re-attaches the optional PropertyChanged handler to the new instance.
		/// </summary>
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			this.AddPropertyChangedHandler();
		}
		
		/// <summary>
		/// No authorization rules are registered, and the four Can methods below all return true.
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
		
		#region Parent/child interface
		
		/// <summary>
		/// Clone produces a full copy of this object, typed as the subclass, and returns it through
		/// the IReportParam interface.
		/// </summary>
		public IReportParam CloneReportParam()
		{
			// Cannot cast ReportSalesByProductParam to IReportParam, so workaround:
			return base.Clone();
		}

		/// <summary>
		/// Saves through the CSLA data portal. On a successful save, the object returned by
		/// base.Save is a new instance, and GenDoAfterSave runs on that instance rather than on
		/// this one. Callers should use the return value from then on.
		/// </summary>
		public override ReportSalesByProductParam Save()
		{
			// Runs before the try block, so an exception from the pre-save step is not tagged with
			// the business object below.
			this.GenDoBeforeSave();

			try
			{
				// CSLA's Save throws a ValidationException when the object has broken rules, which
				// is the case handled below.
				ReportSalesByProductParam ret = base.Save();
				// Called on the saved copy so any after-save work sees the state returned by the
				// data portal.
				ret.GenDoAfterSave();
				return ret;
			}
			catch(Csla.Validation.ValidationException e)
			{
				// save business object for logging
				e.Data["BusinessObject"] = this;
				// A bare throw keeps the original stack trace; the only change is the object
				// attached to e.Data under "BusinessObject".
				throw;
			}
		}
		
		/// <summary>
		/// Saves and returns the result through the IReportParam interface, again as the new
		/// instance from Save.
		/// </summary>
		public IReportParam SaveReportParam()
		{
			// Cannot cast ReportSalesByProductParam to IReportParam, so workaround:
			return this.Save();
		}

		#endregion
		
		#region Pre And Post Save Methods

		/// <summary>
		/// Records the logged-in user on this object before it goes to the data portal, then runs
		/// the overridable DoBeforeSave hook.
		/// </summary>
		internal virtual void GenDoBeforeSave()
		{
			this._LastModUserId = CurrentSession.LoggedInUserId;
       		this.DoBeforeSave();
		}

		/// <summary>
		/// Only forwards to the DoAfterSave hook.
		/// </summary>
		internal virtual void GenDoAfterSave()
		{   	
       		this.DoAfterSave();
		}

        /// <summary>
        /// Empty hooks for subclasses to run code around saving; they do nothing here.
        /// </summary>
        internal virtual void DoBeforeSave()
        {
        }
        
        internal virtual void DoAfterSave()
        {
        }		

		#endregion
			
		#region Data Access
			
		/// <summary>
		/// Empty hook that a caller can override to adjust values after loading.
		/// </summary>
		public virtual void UpdateDataAfterLoading()
		{
		}

		/// <summary>
		/// Returns a new list holding the current broken rules, so the caller can add to or change
		/// it without touching the object's own collection.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> items = new List<BrokenRule>();
			items.AddRange(this.BrokenRulesCollection);

			return items;
		}
				
		#endregion


		#region Business Rules

		/// <summary>
		/// No business rules are registered here, so CheckRules on this class alone finds nothing
		/// to break.
		/// </summary>
		protected override void AddBusinessRules()
		{
		}


		#endregion  // Business Rules

		/// <summary>
		/// Sets the starting values for a new object. Show flags go through their setters, so each
		/// change from the field initializers calls PropertyHasChanged, while the title is written
		/// straight to its field. This runs from the constructor, before any handler is attached.
		/// </summary>
		protected virtual void SetStaticDefaultValues()
		{
			// Do not define values for fields that would show up in the query filter
			_ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.SalesByProductDetails);
			// These Show values give the default column set [1, 3, 4, 6, 25, 26], as
			// GetShownColumns would return: item name and description, order date, combined date,
			// order number, sales quantity and ShowCuHRevenue.
			this.ShowItemNameDescription = true;
			this.ShowCategoryOrder = false;
			this.ShowOrderDate = true;
			this.ShowCombinedDate = true;
			this.ShowRequestShipDate = false;
			this.ShowOrderNumber = true;
			this.ShowSalesRep = false;
			this.ShowPONumber = false;
			this.ShowLocation = false;
			this.ShowCustomerName = false;
			this.ShowPricingSchemeName = false;
			this.ShowSoCustom1 = false;
			this.ShowSoCustom2 = false;
			this.ShowSoCustom3 = false;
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
			this.ShowCuHRevenue = true;
			this.ShowCuFRevenue = false;
			this.ShowCuHSalesCost = false;
			this.ShowCuHSalesProfit = false;
			// Default grouping and first sort key. SortBy2 and SortBy3 stay null.
			this.GroupBy = 1;
			this.SortBy1 = 1;
			// New report parameters default to auto-save and portrait layout, with the short
			// options view.
			this.IsAutoSave = true;
			this.IsLandscape = false;
			this.ShowFullOptions = false;
		}

	    /// <summary>
	    /// Identity for CSLA equality and lookups. It is 0 for any object not yet inserted or
	    /// loaded, so all such objects share the same id value.
	    /// </summary>
	    protected override object GetIdValue() 
		{
			return _SavedReportSettingsId;
		}

		#region Computed properties
		
		
		/// <summary>
		/// Each Show property below controls one report column and uses PropertyHasChanged with an
		/// equality check, so only a real change marks the object dirty.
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

		/// <summary>
		/// The Enable property paired with each Show flag is kept in memory only. ToXml does not
		/// save it, so it is back to true after a reload or a new construction.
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
		
		public bool ShowOrderDate
		{
			get
			{
			    return _ShowOrderDate; 
			}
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
			get
			{
			    return _EnableShowOrderDate; 
			}
			set
			{
				if (_EnableShowOrderDate != value) 
				{
				    _EnableShowOrderDate = value;
				    PropertyHasChanged("EnableShowOrderDate");
				}
			}
		}		
		
		public bool ShowCombinedDate
		{
			get
			{
			    return _ShowCombinedDate; 
			}
			set
			{
				if (_ShowCombinedDate != value) 
				{
				    _ShowCombinedDate = value;
				    PropertyHasChanged("ShowCombinedDate");
				}
			}
		}

		public bool EnableShowCombinedDate
		{
			get
			{
			    return _EnableShowCombinedDate; 
			}
			set
			{
				if (_EnableShowCombinedDate != value) 
				{
				    _EnableShowCombinedDate = value;
				    PropertyHasChanged("EnableShowCombinedDate");
				}
			}
		}		
		
		public bool ShowRequestShipDate
		{
			get
			{
			    return _ShowRequestShipDate; 
			}
			set
			{
				if (_ShowRequestShipDate != value) 
				{
				    _ShowRequestShipDate = value;
				    PropertyHasChanged("ShowRequestShipDate");
				}
			}
		}

		public bool EnableShowRequestShipDate
		{
			get
			{
			    return _EnableShowRequestShipDate; 
			}
			set
			{
				if (_EnableShowRequestShipDate != value) 
				{
				    _EnableShowRequestShipDate = value;
				    PropertyHasChanged("EnableShowRequestShipDate");
				}
			}
		}		
		
		public bool ShowOrderNumber
		{
			get
			{
			    return _ShowOrderNumber; 
			}
			set
			{
				if (_ShowOrderNumber != value) 
				{
				    _ShowOrderNumber = value;
				    PropertyHasChanged("ShowOrderNumber");
				}
			}
		}

		public bool EnableShowOrderNumber
		{
			get
			{
			    return _EnableShowOrderNumber; 
			}
			set
			{
				if (_EnableShowOrderNumber != value) 
				{
				    _EnableShowOrderNumber = value;
				    PropertyHasChanged("EnableShowOrderNumber");
				}
			}
		}		
		
		public bool ShowSalesRep
		{
			get
			{
			    return _ShowSalesRep; 
			}
			set
			{
				if (_ShowSalesRep != value) 
				{
				    _ShowSalesRep = value;
				    PropertyHasChanged("ShowSalesRep");
				}
			}
		}

		public bool EnableShowSalesRep
		{
			get
			{
			    return _EnableShowSalesRep; 
			}
			set
			{
				if (_EnableShowSalesRep != value) 
				{
				    _EnableShowSalesRep = value;
				    PropertyHasChanged("EnableShowSalesRep");
				}
			}
		}		
		
		public bool ShowPONumber
		{
			get
			{
			    return _ShowPONumber; 
			}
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
			get
			{
			    return _EnableShowPONumber; 
			}
			set
			{
				if (_EnableShowPONumber != value) 
				{
				    _EnableShowPONumber = value;
				    PropertyHasChanged("EnableShowPONumber");
				}
			}
		}		
		
		public bool ShowLocation
		{
			get
			{
			    return _ShowLocation; 
			}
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
			get
			{
			    return _EnableShowLocation; 
			}
			set
			{
				if (_EnableShowLocation != value) 
				{
				    _EnableShowLocation = value;
				    PropertyHasChanged("EnableShowLocation");
				}
			}
		}		
		
		public bool ShowCustomerName
		{
			get
			{
			    return _ShowCustomerName; 
			}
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
			get
			{
			    return _EnableShowCustomerName; 
			}
			set
			{
				if (_EnableShowCustomerName != value) 
				{
				    _EnableShowCustomerName = value;
				    PropertyHasChanged("EnableShowCustomerName");
				}
			}
		}		
		
		public bool ShowPricingSchemeName
		{
			get
			{
			    return _ShowPricingSchemeName; 
			}
			set
			{
				if (_ShowPricingSchemeName != value) 
				{
				    _ShowPricingSchemeName = value;
				    PropertyHasChanged("ShowPricingSchemeName");
				}
			}
		}

		public bool EnableShowPricingSchemeName
		{
			get
			{
			    return _EnableShowPricingSchemeName; 
			}
			set
			{
				if (_EnableShowPricingSchemeName != value) 
				{
				    _EnableShowPricingSchemeName = value;
				    PropertyHasChanged("EnableShowPricingSchemeName");
				}
			}
		}		
		
		public bool ShowSoCustom1
		{
			get
			{
			    return _ShowSoCustom1; 
			}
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
			get
			{
			    return _EnableShowSoCustom1; 
			}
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
			get
			{
			    return _ShowSoCustom2; 
			}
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
			get
			{
			    return _EnableShowSoCustom2; 
			}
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
			get
			{
			    return _ShowSoCustom3; 
			}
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
			get
			{
			    return _EnableShowSoCustom3; 
			}
			set
			{
				if (_EnableShowSoCustom3 != value) 
				{
				    _EnableShowSoCustom3 = value;
				    PropertyHasChanged("EnableShowSoCustom3");
				}
			}
		}		
		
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
		
		/// <summary>
		/// Sales quantity is one of the columns SetStaticDefaultValues turns on; it is column 25 in
		/// the numbered list.
		/// </summary>
		public bool ShowSalesQuantity
		{
			get
			{
			    return _ShowSalesQuantity; 
			}
			set
			{
				if (_ShowSalesQuantity != value) 
				{
				    _ShowSalesQuantity = value;
				    PropertyHasChanged("ShowSalesQuantity");
				}
			}
		}

		public bool EnableShowSalesQuantity
		{
			get
			{
			    return _EnableShowSalesQuantity; 
			}
			set
			{
				if (_EnableShowSalesQuantity != value) 
				{
				    _EnableShowSalesQuantity = value;
				    PropertyHasChanged("EnableShowSalesQuantity");
				}
			}
		}		
		
		/// <summary>
		/// Column 26, on by default. Column 27, the next property, is off by default.
		/// </summary>
		public bool ShowCuHRevenue
		{
			get
			{
			    return _ShowCuHRevenue; 
			}
			set
			{
				if (_ShowCuHRevenue != value) 
				{
				    _ShowCuHRevenue = value;
				    PropertyHasChanged("ShowCuHRevenue");
				}
			}
		}

		public bool EnableShowCuHRevenue
		{
			get
			{
			    return _EnableShowCuHRevenue; 
			}
			set
			{
				if (_EnableShowCuHRevenue != value) 
				{
				    _EnableShowCuHRevenue = value;
				    PropertyHasChanged("EnableShowCuHRevenue");
				}
			}
		}		
		
		public bool ShowCuFRevenue
		{
			get
			{
			    return _ShowCuFRevenue; 
			}
			set
			{
				if (_ShowCuFRevenue != value) 
				{
				    _ShowCuFRevenue = value;
				    PropertyHasChanged("ShowCuFRevenue");
				}
			}
		}

		public bool EnableShowCuFRevenue
		{
			get
			{
			    return _EnableShowCuFRevenue; 
			}
			set
			{
				if (_EnableShowCuFRevenue != value) 
				{
				    _EnableShowCuFRevenue = value;
				    PropertyHasChanged("EnableShowCuFRevenue");
				}
			}
		}		
		
		public bool ShowCuHSalesCost
		{
			get
			{
			    return _ShowCuHSalesCost; 
			}
			set
			{
				if (_ShowCuHSalesCost != value) 
				{
				    _ShowCuHSalesCost = value;
				    PropertyHasChanged("ShowCuHSalesCost");
				}
			}
		}

		public bool EnableShowCuHSalesCost
		{
			get
			{
			    return _EnableShowCuHSalesCost; 
			}
			set
			{
				if (_EnableShowCuHSalesCost != value) 
				{
				    _EnableShowCuHSalesCost = value;
				    PropertyHasChanged("EnableShowCuHSalesCost");
				}
			}
		}		
		
		/// <summary>
		/// Column 29, the last number that UpdateShownColumns and GetShownColumns know about.
		/// </summary>
		public bool ShowCuHSalesProfit
		{
			get
			{
			    return _ShowCuHSalesProfit; 
			}
			set
			{
				if (_ShowCuHSalesProfit != value) 
				{
				    _ShowCuHSalesProfit = value;
				    PropertyHasChanged("ShowCuHSalesProfit");
				}
			}
		}

		public bool EnableShowCuHSalesProfit
		{
			get
			{
			    return _EnableShowCuHSalesProfit; 
			}
			set
			{
				if (_EnableShowCuHSalesProfit != value) 
				{
				    _EnableShowCuHSalesProfit = value;
				    PropertyHasChanged("EnableShowCuHSalesProfit");
				}
			}
		}		
		#endregion

		#region Child interfaces
		#region Child ShownColumns interface



		/// <summary>
		/// Sets every Show flag from a list of column numbers: a number present means shown, a
		/// number absent means hidden. For example, [1, 25, 26] turns on item name, sales quantity
		/// and ShowCuHRevenue and hides the other 26. Numbers outside 1 to 29 are ignored, and
		/// duplicates have no effect. A null list throws at the first Contains call.
		/// </summary>
		public void UpdateShownColumns(List<int> selectedColumns)
		{
			// All 29 flags are assigned on every call, so an empty list hides every column.
			this.ShowItemNameDescription = selectedColumns.Contains(1);
			this.ShowCategoryOrder = selectedColumns.Contains(2);
			this.ShowOrderDate = selectedColumns.Contains(3);
			this.ShowCombinedDate = selectedColumns.Contains(4);
			this.ShowRequestShipDate = selectedColumns.Contains(5);
			this.ShowOrderNumber = selectedColumns.Contains(6);
			this.ShowSalesRep = selectedColumns.Contains(7);
			this.ShowPONumber = selectedColumns.Contains(8);
			this.ShowLocation = selectedColumns.Contains(9);
			this.ShowCustomerName = selectedColumns.Contains(10);
			this.ShowPricingSchemeName = selectedColumns.Contains(11);
			this.ShowSoCustom1 = selectedColumns.Contains(12);
			this.ShowSoCustom2 = selectedColumns.Contains(13);
			this.ShowSoCustom3 = selectedColumns.Contains(14);
			this.ShowProductCustom1 = selectedColumns.Contains(15);
			this.ShowProductCustom2 = selectedColumns.Contains(16);
			this.ShowProductCustom3 = selectedColumns.Contains(17);
			this.ShowProductCustom4 = selectedColumns.Contains(18);
			this.ShowProductCustom5 = selectedColumns.Contains(19);
			this.ShowProductCustom6 = selectedColumns.Contains(20);
			this.ShowProductCustom7 = selectedColumns.Contains(21);
			this.ShowProductCustom8 = selectedColumns.Contains(22);
			this.ShowProductCustom9 = selectedColumns.Contains(23);
			this.ShowProductCustom10 = selectedColumns.Contains(24);
			this.ShowSalesQuantity = selectedColumns.Contains(25);
			this.ShowCuHRevenue = selectedColumns.Contains(26);
			this.ShowCuFRevenue = selectedColumns.Contains(27);
			this.ShowCuHSalesCost = selectedColumns.Contains(28);
			this.ShowCuHSalesProfit = selectedColumns.Contains(29);
		}

		/// <summary>
		/// Builds the inverse of UpdateShownColumns. It checks the flags in column order, so the
		/// result is always in ascending order with no duplicates. Passing it back to
		/// UpdateShownColumns reproduces the same flags.
		/// </summary>
		public List<int> GetShownColumns()
		{
			List<int> selectedColumns = new List<int>();
			if (this.ShowItemNameDescription)
			{
				selectedColumns.Add(1);
			}
			if (this.ShowCategoryOrder)
			{
				selectedColumns.Add(2);
			}
			if (this.ShowOrderDate)
			{
				selectedColumns.Add(3);
			}
			if (this.ShowCombinedDate)
			{
				selectedColumns.Add(4);
			}
			if (this.ShowRequestShipDate)
			{
				selectedColumns.Add(5);
			}
			if (this.ShowOrderNumber)
			{
				selectedColumns.Add(6);
			}
			if (this.ShowSalesRep)
			{
				selectedColumns.Add(7);
			}
			if (this.ShowPONumber)
			{
				selectedColumns.Add(8);
			}
			if (this.ShowLocation)
			{
				selectedColumns.Add(9);
			}
			if (this.ShowCustomerName)
			{
				selectedColumns.Add(10);
			}
			if (this.ShowPricingSchemeName)
			{
				selectedColumns.Add(11);
			}
			if (this.ShowSoCustom1)
			{
				selectedColumns.Add(12);
			}
			if (this.ShowSoCustom2)
			{
				selectedColumns.Add(13);
			}
			if (this.ShowSoCustom3)
			{
				selectedColumns.Add(14);
			}
			if (this.ShowProductCustom1)
			{
				selectedColumns.Add(15);
			}
			if (this.ShowProductCustom2)
			{
				selectedColumns.Add(16);
			}
			if (this.ShowProductCustom3)
			{
				selectedColumns.Add(17);
			}
			if (this.ShowProductCustom4)
			{
				selectedColumns.Add(18);
			}
			if (this.ShowProductCustom5)
			{
				selectedColumns.Add(19);
			}
			if (this.ShowProductCustom6)
			{
				selectedColumns.Add(20);
			}
			if (this.ShowProductCustom7)
			{
				selectedColumns.Add(21);
			}
			if (this.ShowProductCustom8)
			{
				selectedColumns.Add(22);
			}
			if (this.ShowProductCustom9)
			{
				selectedColumns.Add(23);
			}
			if (this.ShowProductCustom10)
			{
				selectedColumns.Add(24);
			}
			if (this.ShowSalesQuantity)
			{
				selectedColumns.Add(25);
			}
			if (this.ShowCuHRevenue)
			{
				selectedColumns.Add(26);
			}
			if (this.ShowCuFRevenue)
			{
				selectedColumns.Add(27);
			}
			if (this.ShowCuHSalesCost)
			{
				selectedColumns.Add(28);
			}
			if (this.ShowCuHSalesProfit)
			{
				selectedColumns.Add(29);
			}
			// A new list on each call, which the caller may change freely.
			return selectedColumns;
		}

		#endregion
		#endregion


		#region Factory Methods


        /// <summary>
        /// Logger shared by all instances and named after the subclass type.
        /// </summary>
        [NonSerialized]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportSalesByProductParam));

		/// <summary>
		/// Gives the parser used to turn SqlExceptions into the exceptions this class throws. A
		/// subclass can override it to supply another parser.
		/// </summary>
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
		    return SqlErrorParser.PublicInstance;
		}
		
		//  Called when a new object is created.
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			// Runs the subclass default hook and then checks all rules. Because of RunLocal, CSLA
			// runs this on the calling side without a trip through the data portal to a server.
			this.DoSetDefaultValues();
			// run business and validation rules (all existing rules)
			this.ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues()
		{
		}

		
		#region Data Access - Fetch

		/// <summary>
		/// Loads the object and translates errors. Exceptions that are already
		/// ServerReturnedException pass through unchanged, SqlExceptions go through the SQL error
		/// parser, and anything else is wrapped in a ServerReturnedException that keeps the message
		/// and the original as inner exception. The rules are checked only when loading succeeds.
		/// </summary>
		protected virtual void DataPortal_Fetch(Criteria criteria) 
		{
			try
			{
				this.DataPortal_FetchBody(criteria);
			}
			catch(Exception e)
			{					
				// Rethrowing as-is stops an already translated error from being wrapped a second
				// time.
				if (e is ServerReturnedException)
				{
					throw;
				}
				else if (e is System.Data.SqlClient.SqlException)
				{
			     	// The parser receives this object as well as the exception, and whatever it
			     	// returns is thrown.
			     	throw (this.DataPortal_GetSqlErrorParser().ParseSqlException((System.Data.SqlClient.SqlException)e, this));
			     }
			    else
			    {
			        throw new ServerReturnedException(e.Message, e);
			    }
			}

			// run business and validation rules (all existing rules)
			this.ValidationRules.CheckRules();
		}                                                                                        


		/// <summary>
		/// Uses the settings object carried by the criteria if one is present; otherwise it loads
		/// the record by id. Either way, the same type check and copy in
		/// UpdateFromSavedReportSettings apply.
		/// </summary>
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
		    SavedReportSettings s = criteria.SavedReport;
		    if (s == null)
		    {
		        // Reached for criteria built from an id. The lookup and any error it raises are
		        // handled by SavedReportSettings.
		        s = SavedReportSettings.GetSavedReportSettings(criteria.Id);
		    }
		    this.UpdateFromSavedReportSettings(s);
		}
      

		#endregion  //  Data Access - Fetch
		

		#region Data Access - Insert
		
		/// <summary>
		/// The insert runs inside a TransactionScope, so the nested save of the settings record
		/// joins one transaction.
		/// </summary>
		[TransactionalAttribute(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
			try
			{
				this.DataPortal_InsertBody();
			}
			catch(Exception e)
			{					
				if (e is ServerReturnedException)
				{
					throw;
				}
				else if (e is System.Data.SqlClient.SqlException)
				{
			     	throw (this.DataPortal_GetSqlErrorParser().ParseSqlException((System.Data.SqlClient.SqlException)e, this));
			     }
			    else
			    {
			        throw new ServerReturnedException(e.Message, e);
			    }
			}
		}
		
		/// <summary>
		/// Creates a new settings record from this object, saves it, and then copies its metadata
		/// back, which is how SavedReportSettingsId, LastModUserId and LastModDttm get their stored
		/// values.
		/// </summary>
		protected virtual void DataPortal_InsertBody()
		{	
		    SavedReportSettings s = this.GetReportSettings();
		    // The result of Save is assigned back because CSLA's Save returns the saved instance,
		    // which carries the new key; the unsaved object would still hold the old values.
		    s = s.Save();
		    this.UpdateMetadataFromSavedReportSettings(s);
		}

		#endregion



		#region Data Access - Update
			
		/// <summary>
		/// Same error translation as fetch, except that a DataPortalException from the nested
		/// settings save is also rethrown unchanged.
		/// </summary>
		[TransactionalAttribute(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try
			{
				this.DataPortal_UpdateBody();
			}
			catch(Exception e)
			{					
				if (e is ServerReturnedException || e is DataPortalException)
				{
					throw;
				}
				else if (e is System.Data.SqlClient.SqlException)
				{
			     	throw (this.DataPortal_GetSqlErrorParser().ParseSqlException((System.Data.SqlClient.SqlException)e, this));
			     }
			    else
			    {
			        throw new ServerReturnedException(e.Message, e);
			    }
			}
			
		}

		/// <summary>
		/// Loads the existing record by this object's id, overwrites its fields and XML from the
		/// current values, saves it, and copies its metadata back. The connection manager stays
		/// open around all three steps.
		/// </summary>
		protected virtual void DataPortal_UpdateBody()
		{
			// Open connection on ConnectionManager
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				// The record must already exist, so this path relies on _SavedReportSettingsId
				// having been set by an earlier insert or fetch.
				SavedReportSettings s = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);
				this.UpdateReportSettings(s);
				s.Save();
				this.UpdateMetadataFromSavedReportSettings(s);
			}
		}

		#endregion
				

		
		#region Data Access - Delete

		/// <summary>
		/// Deletes the record behind this object by building id-based criteria from its own key and
		/// taking the same path as a delete by criteria.
		/// </summary>
		[TransactionalAttribute(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
		    this.DataPortal_Delete(new Criteria(_SavedReportSettingsId));
		}

		/// <summary>
		/// Same error translation as fetch around the delete body.
		/// </summary>
		[TransactionalAttribute(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria)
		{
			try
			{
				this.DataPortal_DeleteBody(criteria);
			}
			catch(Exception e)
			{					
				if (e is ServerReturnedException)
				{
					throw;
				}
				else if (e is System.Data.SqlClient.SqlException)
				{
			     	throw (this.DataPortal_GetSqlErrorParser().ParseSqlException((System.Data.SqlClient.SqlException)e, this));
			     }
			    else
			    {
			        throw new ServerReturnedException(e.Message, e);
			    }
			}
		}
 
		/// <summary>
		/// Only the id of the criteria is used here, so criteria built from a SavedReportSettings
		/// object reach this call with id 0.
		/// </summary>
		protected virtual void DataPortal_DeleteBody(Criteria criteria)
		{
		    GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
		}
		#endregion
		#endregion  //  Factory Methods 
		


	}
} // namespace 
