namespace Renrenex.Rapid.Module
{   
	#region using directives

	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using System.Text;
	using System.Windows.Forms;
	using System.Xml;

	using Csla;
	using Csla.Data;
	using log4net;

	using Renrenex.Rapid.Base;

	using Renrenex.Rapid.Module;


	#endregion //using directives

	/// <summary>
	/// Business object type that is automatically maintained by the code generator. 
	/// These classes are regenerated from the most recent database structure every time the code generator runs. 
	/// Do not alter the content of these files directly in any way.  If you need to extend the GenReportInventoryDurationParam functionality 
	/// edit the regular ReportInventoryDurationParam.cs file instead.
	/// </summary>
	/***
	 * Properties and Methods in this class are named to reflect the
	 * field names in the database that they represent.  This allows
	 * the templating system to be more generic, applicable to 
	 * varying datatypes and tables.
	 ***/
	[Serializable()] 
	public class GenReportInventoryDurationParam
		: RenrenexBusinessBase<ReportInventoryDurationParam>, IRenrenexBusinessBase, IReportParam
	{		
		#region Private instance variables

		// PK for business object.
		protected int _SavedReportSettingsId; 
		// Timestamp for business object.
		protected Byte[] _Timestamp = new Byte[8];
		// The id of the user that did the last modification.
		protected Int32 _LastModUserId; 
		// Timestamp of last modification.
		protected SmartDate _LastModDttm; 
		// Automatically save report after any change?
		protected Boolean _IsAutoSave; 
		// Is the report printed in landscape orientation?
		protected Boolean _IsLandscape; 
		// A user-defined description of the report
		protected String _ReportDescription = string.Empty; 
		/// <summary>
		/// Order status values to filter on. A list that is never assigned stays empty rather than
		/// null.
		/// </summary>
		protected List<int> _FilterByOrderStatus = new List<int>(); 
		// Child filter by Category...
		protected int? _FilterByCategoryId; 
		// Child filter by Product...
		protected List<int> _FilterByProdId = new List<int>(); 
		protected String _FilterByProductCustom1 = string.Empty; 
		protected String _FilterByProductCustom2 = string.Empty; 
		protected String _FilterByProductCustom3 = string.Empty; 
		protected String _FilterByProductCustom4 = string.Empty; 
		protected String _FilterByProductCustom5 = string.Empty; 
		protected String _FilterByProductCustom6 = string.Empty; 
		protected String _FilterByProductCustom7 = string.Empty; 
		protected String _FilterByProductCustom8 = string.Empty; 
		protected String _FilterByProductCustom9 = string.Empty; 
		protected String _FilterByProductCustom10 = string.Empty; 
		/// <summary>
		/// The number of days used by the duration estimate. It defaults to 0 unless it is set or
		/// loaded.
		/// </summary>
		protected Int32 _OptionNumDays; 
		// Title for report.
		protected String _ReportTitle = string.Empty; 
		// Is this report description manually set, or automatically generated?
		protected Boolean _IsManualDescription; 
		protected List<int> _ShownSearchCriteria = new List<int>(); 
		/// <summary>
		/// Defaults to 1 through SetStaticDefaultValues.
		/// </summary>
		protected Int32 _GroupBy; 
		protected int? _SortBy1; 
		protected int? _SortBy2; 
		protected int? _SortBy3; 
		protected Boolean _ShowFullOptions; 
		protected Boolean _ShowItemNameDescription = true; 
		protected Boolean _EnableShowItemNameDescription = true; 
		protected Boolean _ShowCategoryOrder = true; 
		protected Boolean _EnableShowCategoryOrder = true; 
		protected Boolean _ShowStartDate = true; 
		protected Boolean _EnableShowStartDate = true; 
		protected Boolean _ShowProductCustom1 = true; 
		protected Boolean _EnableShowProductCustom1 = true; 
		protected Boolean _ShowProductCustom2 = true; 
		protected Boolean _EnableShowProductCustom2 = true; 
		protected Boolean _ShowProductCustom3 = true; 
		protected Boolean _EnableShowProductCustom3 = true; 
		protected Boolean _ShowProductCustom4 = true; 
		protected Boolean _EnableShowProductCustom4 = true; 
		protected Boolean _ShowProductCustom5 = true; 
		protected Boolean _EnableShowProductCustom5 = true; 
		protected Boolean _ShowProductCustom6 = true; 
		protected Boolean _EnableShowProductCustom6 = true; 
		protected Boolean _ShowProductCustom7 = true; 
		protected Boolean _EnableShowProductCustom7 = true; 
		protected Boolean _ShowProductCustom8 = true; 
		protected Boolean _EnableShowProductCustom8 = true; 
		protected Boolean _ShowProductCustom9 = true; 
		protected Boolean _EnableShowProductCustom9 = true; 
		protected Boolean _ShowProductCustom10 = true; 
		protected Boolean _EnableShowProductCustom10 = true; 
		protected Boolean _ShowQuantitySoldRecently = true; 
		protected Boolean _EnableShowQuantitySoldRecently = true; 
		protected Boolean _ShowQuantityOnHand = true; 
		protected Boolean _EnableShowQuantityOnHand = true; 
		protected Boolean _ShowQuantityReserved = true; 
		protected Boolean _EnableShowQuantityReserved = true; 
		protected Boolean _ShowQuantityOnOrder = true; 
		protected Boolean _EnableShowQuantityOnOrder = true; 
		protected Boolean _ShowQuantityAvailable = true; 
		protected Boolean _EnableShowQuantityAvailable = true; 
		protected Boolean _ShowQuantityAvailablePlusOnOrder = true; 
		protected Boolean _EnableShowQuantityAvailablePlusOnOrder = true; 
		protected Boolean _ShowEstimatedDuration = true; 
		protected Boolean _EnableShowEstimatedDuration = true; 
		protected Boolean _ShowEstimatedOutOfStockDate = true; 
		protected Boolean _EnableShowEstimatedOutOfStockDate = true; 
		#endregion //Private instance variables
		
		#region Public properties		

		/// <summary>
		/// Gets the PK for business object.
		/// </summary>
		/// <value>The SavedReportSettingsId.</value>
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int SavedReportSettingsId
		{
			get
			{
				return this._SavedReportSettingsId;				
			}
		}	
		
		/// <summary>
		/// Gets the Timestamp for business object.
		/// </summary>
		/// <value>The Timestamp.</value>
		public virtual byte[] Timestamp
		{
			get
			{
				return this._Timestamp;				
			}
		}	
		
		/// <summary>
		/// Gets or sets the The id of the user that did the last modification.
		/// </summary>
		/// <value>The LastModUserId.</value>
		public virtual int LastModUserId
		{
			get
			{
				return this._LastModUserId;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._LastModUserId != value)
				{
					this._LastModUserId = value;	
					this.PropertyHasChanged("LastModUserId");				
				}
			}
		}		

		
		
		/// <summary>
		/// Gets or sets the Timestamp of last modification.
		/// </summary>
		/// <value>The LastModDttm.</value>
		public virtual SmartDate LastModDttm
		{
			get
			{
				return this._LastModDttm;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._LastModDttm != value)
				{
					this._LastModDttm = value;	
					this.PropertyHasChanged("LastModDttm");				
				}
			}
		}		
		
		/// <summary>
		/// Gets or sets Automatically save report after any change?
		/// </summary>
		/// <value>The IsAutoSave.</value>
		public virtual bool IsAutoSave
		{
			get
			{
				return this._IsAutoSave;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._IsAutoSave != value)
				{
					this._IsAutoSave = value;	
					this.PropertyHasChanged("IsAutoSave");				
				}
			}
		}		
		
		
		/// <summary>
		/// Gets or sets the Landscape flag.
		/// </summary>
		/// <value>The IsLandscape.</value>
		public virtual bool IsLandscape
		{
			get
			{
				return this._IsLandscape;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._IsLandscape != value)
				{
					this._IsLandscape = value;	
					this.PropertyHasChanged("IsLandscape");				
				}
			}
		}		

		
		
		/// <summary>
		/// Gets or sets the Report Description.
		/// </summary>
		/// <value>The ReportDescription.</value>
		public virtual string ReportDescription
		{
			get
			{
				return this._ReportDescription;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				// avoid possible null reference exception
				if (value == null)
				{
					value = string.Empty;
				}
				if (this._ReportDescription != value)
				{
					this._ReportDescription = value;
					// Every change made through this setter counts as a manual description.
					// SetAutoDescription relies on this: it sets the text first and only
					// afterwards clears the flag. Swapping those two steps would leave an
					// automatic description marked as manual.
					this._IsManualDescription = true;
					this.PropertyHasChanged("ReportDescription");				
				}
			}
		}

		/// <summary>
		/// This sets the report description but at the same time 
		/// sets a flag indicating this description is automatically
		/// generated which is used when deciding whether or not 
		/// to update the value in the future.
		/// </summary>
		protected virtual void SetAutoDescription(string newDescription)
		{
			// Order matters. The ReportDescription setter forces the manual flag to true, so the
			// flag can only be cleared after the text is set. If the text equals the current
			// description, the setter does nothing, but the flag is still cleared.
			this.ReportDescription = newDescription;
			this.IsManualDescription = false; 
		}
		
		
		/// <summary>
		/// Gets or sets the order status filter.
		/// </summary>
		/// <value>The FilterByOrderStatus.</value>
		public virtual List<int> FilterByOrderStatus
		{
			get
			{
				return this._FilterByOrderStatus;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				// The comparison is by reference. Adding to or removing from the list in place
				// never raises a change notification; only assigning a different list instance
				// does. Null is stored as given.
				if( this._FilterByOrderStatus != value )
				{
					this._FilterByOrderStatus = value;					
					// The filter settings report changes through NonPersistentPropertyHasChanged,
					// while the column flags use PropertyHasChanged. A new filter property should
					// follow the filter pattern.
					NonPersistentPropertyHasChanged("FilterByOrderStatus");
				}
			}
		}		

		
		
		/// <summary>
		/// Gets or sets the Child filter by Category...
		/// </summary>
		/// <value>The FilterByCategory.</value>
		public virtual int? FilterByCategoryId
		{
			get
			{
				return this._FilterByCategoryId;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._FilterByCategoryId != value )
				{
					this._FilterByCategoryId = value;
					NonPersistentPropertyHasChanged("FilterByCategoryId");
				}
			}
		}	
		
		/// <summary>
		/// Gets or sets the Child filter by Product...
		/// </summary>
		/// <value>The FilterByProduct.</value>
		public virtual List<int> FilterByProdId
		{
			get
			{
				return this._FilterByProdId;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				// The comparison is by reference, as with FilterByOrderStatus. In-place edits to
				// the list go unnoticed. Null is not replaced with an empty list.
				if( this._FilterByProdId != value )
				{
					this._FilterByProdId = value;					
					NonPersistentPropertyHasChanged("FilterByProdId");
				}
			}
		}		

		
		
		/// <value>The FilterByProductCustom1.</value>
		public virtual string FilterByProductCustom1
		{
			get
			{
				return this._FilterByProductCustom1;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				// avoid possible null reference exception
				if (value == null)
				{
					value = string.Empty;
				}
				if (this._FilterByProductCustom1 != value)
				{
					this._FilterByProductCustom1 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom1");
				}
			}
		}		

		
		
		/// <value>The FilterByProductCustom2.</value>
		public virtual string FilterByProductCustom2
		{
			get
			{
				return this._FilterByProductCustom2;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				// avoid possible null reference exception
				if (value == null)
				{
					value = string.Empty;
				}
				if (this._FilterByProductCustom2 != value)
				{
					this._FilterByProductCustom2 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom2");
				}
			}
		}		

		
		
		/// <value>The FilterByProductCustom3.</value>
		public virtual string FilterByProductCustom3
		{
			get
			{
				return this._FilterByProductCustom3;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				// avoid possible null reference exception
				if (value == null)
				{
					value = string.Empty;
				}
				if (this._FilterByProductCustom3 != value)
				{
					this._FilterByProductCustom3 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom3");
				}
			}
		}		

		
		
		/// <value>The FilterByProductCustom4.</value>
		public virtual string FilterByProductCustom4
		{
			get
			{
				return this._FilterByProductCustom4;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				// avoid possible null reference exception
				if (value == null)
				{
					value = string.Empty;
				}
				if (this._FilterByProductCustom4 != value)
				{
					this._FilterByProductCustom4 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom4");
				}
			}
		}		

		
		
		/// <value>The FilterByProductCustom5.</value>
		public virtual string FilterByProductCustom5
		{
			get
			{
				return this._FilterByProductCustom5;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				// avoid possible null reference exception
				if (value == null)
				{
					value = string.Empty;
				}
				if (this._FilterByProductCustom5 != value)
				{
					this._FilterByProductCustom5 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom5");
				}
			}
		}		

		
		
		/// <value>The FilterByProductCustom6.</value>
		public virtual string FilterByProductCustom6
		{
			get
			{
				return this._FilterByProductCustom6;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				// avoid possible null reference exception
				if (value == null)
				{
					value = string.Empty;
				}
				if (this._FilterByProductCustom6 != value)
				{
					this._FilterByProductCustom6 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom6");
				}
			}
		}		

		
		
		/// <value>The FilterByProductCustom7.</value>
		public virtual string FilterByProductCustom7
		{
			get
			{
				return this._FilterByProductCustom7;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				// avoid possible null reference exception
				if (value == null)
				{
					value = string.Empty;
				}
				if (this._FilterByProductCustom7 != value)
				{
					this._FilterByProductCustom7 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom7");
				}
			}
		}		

		
		
		/// <value>The FilterByProductCustom8.</value>
		public virtual string FilterByProductCustom8
		{
			get
			{
				return this._FilterByProductCustom8;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				// avoid possible null reference exception
				if (value == null)
				{
					value = string.Empty;
				}
				if (this._FilterByProductCustom8 != value)
				{
					this._FilterByProductCustom8 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom8");
				}
			}
		}		

		
		
		/// <value>The FilterByProductCustom9.</value>
		public virtual string FilterByProductCustom9
		{
			get
			{
				return this._FilterByProductCustom9;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				// avoid possible null reference exception
				if (value == null)
				{
					value = string.Empty;
				}
				if (this._FilterByProductCustom9 != value)
				{
					this._FilterByProductCustom9 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom9");
				}
			}
		}		

		
		
		/// <value>The FilterByProductCustom10.</value>
		public virtual string FilterByProductCustom10
		{
			get
			{
				return this._FilterByProductCustom10;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				// avoid possible null reference exception
				if (value == null)
				{
					value = string.Empty;
				}
				if (this._FilterByProductCustom10 != value)
				{
					this._FilterByProductCustom10 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom10");
				}
			}
		}		

		
		
		/// <value>The OptionNumDays.</value>
		public virtual int OptionNumDays
		{
			get
			{
				return this._OptionNumDays;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._OptionNumDays != value)
				{
					this._OptionNumDays = value;
					NonPersistentPropertyHasChanged("OptionNumDays");
				}
			}
		}		

		
		
		/// <summary>
		/// Gets or sets title for report.
		/// </summary>
		/// <value>The ReportTitle.</value>
		public virtual string ReportTitle
		{
			get
			{
				return this._ReportTitle;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				// avoid possible null reference exception
				if (value == null)
				{
					value = string.Empty;
				}
				if (this._ReportTitle != value)
				{
					this._ReportTitle = value;
					NonPersistentPropertyHasChanged("ReportTitle");
				}
			}
		}		

		
		
		/// <summary>
		/// Gets or sets is this report description manually set, or automatically generated?
		/// </summary>
		/// <value>The IsManualDescription.</value>
		public virtual bool IsManualDescription
		{
			get
			{
				return this._IsManualDescription;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if( this._IsManualDescription != value )
				{
					this._IsManualDescription = value;					
					NonPersistentPropertyHasChanged("IsManualDescription");
				}
			}
		}		
		
		
		/// <value>The ShownSearchCriteria.</value>
		public List<int> ShownSearchCriteria
		{
			get
			{
				return this._ShownSearchCriteria;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				// The setter raises no change notification and accepts null. It is still written
				// into the XML by ToXml.
				this._ShownSearchCriteria = value;
			}
		}		

		
		
		/// <summary>
		/// True if the full list of options should be displayed,
		/// false if only those changed from the default should be displayed
		/// </summary>
		/// <value>The ShowFullOptions flag.</value>
		public bool ShowFullOptions
		{
			get
			{
				return this._ShowFullOptions;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				// The setter raises no change notification. The value is persisted through
				// UpdateReportSettings and restored by UpdateMetadataFromSavedReportSettings.
				this._ShowFullOptions = value;
			}
		}		

		
		
		/// <value>The GroupBy.</value>
		public virtual int GroupBy
		{
			get
			{
				return this._GroupBy;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._GroupBy != value)
				{
					this._GroupBy = value;
					NonPersistentPropertyHasChanged("GroupBy");
				}
			}
		}		

		
		
		/// <value>The SortBy1.</value>
		public virtual int? SortBy1
		{
			get
			{
				return this._SortBy1;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._SortBy1 != value)
				{
					this._SortBy1 = value;
					NonPersistentPropertyHasChanged("SortBy1");
				}
			}
		}		

		
		
		/// <value>The SortBy2.</value>
		public virtual int? SortBy2
		{
			get
			{
				return this._SortBy2;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._SortBy2 != value)
				{
					this._SortBy2 = value;
					NonPersistentPropertyHasChanged("SortBy2");
				}
			}
		}		

		
		
		/// <value>The SortBy3.</value>
		public virtual int? SortBy3
		{
			get
			{
				return this._SortBy3;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._SortBy3 != value)
				{
					this._SortBy3 = value;
					NonPersistentPropertyHasChanged("SortBy3");
				}
			}
		}		
		
		/// <value>The ShowItemNameDescription.</value>
		public bool ShowItemNameDescription
		{
			get
			{
				return this._ShowItemNameDescription;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowItemNameDescription != value)
				{
					this._ShowItemNameDescription = value;
					this.PropertyHasChanged("ShowItemNameDescription");
				}
			}
		}		

		
		
		/// <value>The EnableShowItemNameDescription.</value>
		public bool EnableShowItemNameDescription
		{
			get
			{
				return this._EnableShowItemNameDescription;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowItemNameDescription != value)
				{
					this._EnableShowItemNameDescription = value;
					this.PropertyHasChanged("EnableShowItemNameDescription");
				}
			}
		}		

		
		
		/// <value>The ShowCategoryOrder.</value>
		public bool ShowCategoryOrder
		{
			get
			{
				return this._ShowCategoryOrder;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowCategoryOrder != value)
				{
					this._ShowCategoryOrder = value;
					this.PropertyHasChanged("ShowCategoryOrder");
				}
			}
		}		

		
		
		/// <value>The EnableShowCategoryOrder.</value>
		public bool EnableShowCategoryOrder
		{
			get
			{
				return this._EnableShowCategoryOrder;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowCategoryOrder != value)
				{
					this._EnableShowCategoryOrder = value;
					this.PropertyHasChanged("EnableShowCategoryOrder");
				}
			}
		}		

		
		
		/// <value>The ShowStartDate.</value>
		public bool ShowStartDate
		{
			get
			{
				return this._ShowStartDate;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowStartDate != value)
				{
					this._ShowStartDate = value;
					this.PropertyHasChanged("ShowStartDate");
				}
			}
		}		

		
		
		/// <value>The EnableShowStartDate.</value>
		public bool EnableShowStartDate
		{
			get
			{
				return this._EnableShowStartDate;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowStartDate != value)
				{
					this._EnableShowStartDate = value;
					this.PropertyHasChanged("EnableShowStartDate");
				}
			}
		}		

		
		
		/// <value>The ShowProductCustom1.</value>
		public bool ShowProductCustom1
		{
			get
			{
				return this._ShowProductCustom1;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowProductCustom1 != value)
				{
					this._ShowProductCustom1 = value;
					this.PropertyHasChanged("ShowProductCustom1");
				}
			}
		}		

		
		
		/// <value>The EnableShowProductCustom1.</value>
		public bool EnableShowProductCustom1
		{
			get
			{
				return this._EnableShowProductCustom1;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowProductCustom1 != value)
				{
					this._EnableShowProductCustom1 = value;
					this.PropertyHasChanged("EnableShowProductCustom1");
				}
			}
		}		

		
		
		/// <value>The ShowProductCustom2.</value>
		public bool ShowProductCustom2
		{
			get
			{
				return this._ShowProductCustom2;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowProductCustom2 != value)
				{
					this._ShowProductCustom2 = value;
					this.PropertyHasChanged("ShowProductCustom2");
				}
			}
		}		

		
		
		/// <value>The EnableShowProductCustom2.</value>
		public bool EnableShowProductCustom2
		{
			get
			{
				return this._EnableShowProductCustom2;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowProductCustom2 != value)
				{
					this._EnableShowProductCustom2 = value;
					this.PropertyHasChanged("EnableShowProductCustom2");
				}
			}
		}		

		
		
		/// <value>The ShowProductCustom3.</value>
		public bool ShowProductCustom3
		{
			get
			{
				return this._ShowProductCustom3;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowProductCustom3 != value)
				{
					this._ShowProductCustom3 = value;
					this.PropertyHasChanged("ShowProductCustom3");
				}
			}
		}		

		
		
		/// <value>The EnableShowProductCustom3.</value>
		public bool EnableShowProductCustom3
		{
			get
			{
				return this._EnableShowProductCustom3;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowProductCustom3 != value)
				{
					this._EnableShowProductCustom3 = value;
					this.PropertyHasChanged("EnableShowProductCustom3");
				}
			}
		}		

		
		
		/// <value>The ShowProductCustom4.</value>
		public bool ShowProductCustom4
		{
			get
			{
				return this._ShowProductCustom4;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowProductCustom4 != value)
				{
					this._ShowProductCustom4 = value;
					this.PropertyHasChanged("ShowProductCustom4");
				}
			}
		}		

		
		
		/// <value>The EnableShowProductCustom4.</value>
		public bool EnableShowProductCustom4
		{
			get
			{
				return this._EnableShowProductCustom4;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowProductCustom4 != value)
				{
					this._EnableShowProductCustom4 = value;
					this.PropertyHasChanged("EnableShowProductCustom4");
				}
			}
		}		

		
		
		/// <value>The ShowProductCustom5.</value>
		public bool ShowProductCustom5
		{
			get
			{
				return this._ShowProductCustom5;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowProductCustom5 != value)
				{
					this._ShowProductCustom5 = value;
					this.PropertyHasChanged("ShowProductCustom5");
				}
			}
		}		

		
		
		/// <value>The EnableShowProductCustom5.</value>
		public bool EnableShowProductCustom5
		{
			get
			{
				return this._EnableShowProductCustom5;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowProductCustom5 != value)
				{
					this._EnableShowProductCustom5 = value;
					this.PropertyHasChanged("EnableShowProductCustom5");
				}
			}
		}		

		
		
		/// <value>The ShowProductCustom6.</value>
		public bool ShowProductCustom6
		{
			get
			{
				return this._ShowProductCustom6;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowProductCustom6 != value)
				{
					this._ShowProductCustom6 = value;
					this.PropertyHasChanged("ShowProductCustom6");
				}
			}
		}		

		
		
		/// <value>The EnableShowProductCustom6.</value>
		public bool EnableShowProductCustom6
		{
			get
			{
				return this._EnableShowProductCustom6;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowProductCustom6 != value)
				{
					this._EnableShowProductCustom6 = value;
					this.PropertyHasChanged("EnableShowProductCustom6");
				}
			}
		}		

		
		
		/// <value>The ShowProductCustom7.</value>
		public bool ShowProductCustom7
		{
			get
			{
				return this._ShowProductCustom7;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowProductCustom7 != value)
				{
					this._ShowProductCustom7 = value;
					this.PropertyHasChanged("ShowProductCustom7");
				}
			}
		}		

		
		
		/// <value>The EnableShowProductCustom7.</value>
		public bool EnableShowProductCustom7
		{
			get
			{
				return this._EnableShowProductCustom7;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowProductCustom7 != value)
				{
					this._EnableShowProductCustom7 = value;
					this.PropertyHasChanged("EnableShowProductCustom7");
				}
			}
		}		

		
		
		/// <value>The ShowProductCustom8.</value>
		public bool ShowProductCustom8
		{
			get
			{
				return this._ShowProductCustom8;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowProductCustom8 != value)
				{
					this._ShowProductCustom8 = value;
					this.PropertyHasChanged("ShowProductCustom8");
				}
			}
		}		

		
		
		/// <value>The EnableShowProductCustom8.</value>
		public bool EnableShowProductCustom8
		{
			get
			{
				return this._EnableShowProductCustom8;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowProductCustom8 != value)
				{
					this._EnableShowProductCustom8 = value;
					this.PropertyHasChanged("EnableShowProductCustom8");
				}
			}
		}		

		
		
		/// <value>The ShowProductCustom9.</value>
		public bool ShowProductCustom9
		{
			get
			{
				return this._ShowProductCustom9;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowProductCustom9 != value)
				{
					this._ShowProductCustom9 = value;
					this.PropertyHasChanged("ShowProductCustom9");
				}
			}
		}		

		
		
		/// <value>The EnableShowProductCustom9.</value>
		public bool EnableShowProductCustom9
		{
			get
			{
				return this._EnableShowProductCustom9;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowProductCustom9 != value)
				{
					this._EnableShowProductCustom9 = value;
					this.PropertyHasChanged("EnableShowProductCustom9");
				}
			}
		}		

		
		
		/// <value>The ShowProductCustom10.</value>
		public bool ShowProductCustom10
		{
			get
			{
				return this._ShowProductCustom10;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowProductCustom10 != value)
				{
					this._ShowProductCustom10 = value;
					this.PropertyHasChanged("ShowProductCustom10");
				}
			}
		}		

		
		
		/// <value>The EnableShowProductCustom10.</value>
		public bool EnableShowProductCustom10
		{
			get
			{
				return this._EnableShowProductCustom10;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowProductCustom10 != value)
				{
					this._EnableShowProductCustom10 = value;
					this.PropertyHasChanged("EnableShowProductCustom10");
				}
			}
		}		

		
		
		/// <value>The ShowQuantitySoldRecently.</value>
		public bool ShowQuantitySoldRecently
		{
			get
			{
				return this._ShowQuantitySoldRecently;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowQuantitySoldRecently != value)
				{
					this._ShowQuantitySoldRecently = value;
					this.PropertyHasChanged("ShowQuantitySoldRecently");
				}
			}
		}		

		
		
		/// <value>The EnableShowQuantitySoldRecently.</value>
		public bool EnableShowQuantitySoldRecently
		{
			get
			{
				return this._EnableShowQuantitySoldRecently;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowQuantitySoldRecently != value)
				{
					this._EnableShowQuantitySoldRecently = value;
					this.PropertyHasChanged("EnableShowQuantitySoldRecently");
				}
			}
		}		

		
		
		/// <value>The ShowQuantityOnHand.</value>
		public bool ShowQuantityOnHand
		{
			get
			{
				return this._ShowQuantityOnHand;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowQuantityOnHand != value)
				{
					this._ShowQuantityOnHand = value;
					this.PropertyHasChanged("ShowQuantityOnHand");
				}
			}
		}		

		
		
		/// <value>The EnableShowQuantityOnHand.</value>
		public bool EnableShowQuantityOnHand
		{
			get
			{
				return this._EnableShowQuantityOnHand;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowQuantityOnHand != value)
				{
					this._EnableShowQuantityOnHand = value;
					this.PropertyHasChanged("EnableShowQuantityOnHand");
				}
			}
		}		

		
		
		/// <value>The ShowQuantityReserved.</value>
		public bool ShowQuantityReserved
		{
			get
			{
				return this._ShowQuantityReserved;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowQuantityReserved != value)
				{
					this._ShowQuantityReserved = value;
					this.PropertyHasChanged("ShowQuantityReserved");
				}
			}
		}		

		
		
		/// <value>The EnableShowQuantityReserved.</value>
		public bool EnableShowQuantityReserved
		{
			get
			{
				return this._EnableShowQuantityReserved;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowQuantityReserved != value)
				{
					this._EnableShowQuantityReserved = value;
					this.PropertyHasChanged("EnableShowQuantityReserved");
				}
			}
		}		

		
		
		/// <value>The ShowQuantityOnOrder.</value>
		public bool ShowQuantityOnOrder
		{
			get
			{
				return this._ShowQuantityOnOrder;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowQuantityOnOrder != value)
				{
					this._ShowQuantityOnOrder = value;
					this.PropertyHasChanged("ShowQuantityOnOrder");
				}
			}
		}		

		
		
		/// <value>The EnableShowQuantityOnOrder.</value>
		public bool EnableShowQuantityOnOrder
		{
			get
			{
				return this._EnableShowQuantityOnOrder;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowQuantityOnOrder != value)
				{
					this._EnableShowQuantityOnOrder = value;
					this.PropertyHasChanged("EnableShowQuantityOnOrder");
				}
			}
		}		

		
		
		/// <value>The ShowQuantityAvailable.</value>
		public bool ShowQuantityAvailable
		{
			get
			{
				return this._ShowQuantityAvailable;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowQuantityAvailable != value)
				{
					this._ShowQuantityAvailable = value;
					this.PropertyHasChanged("ShowQuantityAvailable");
				}
			}
		}		

		
		
		/// <value>The EnableShowQuantityAvailable.</value>
		public bool EnableShowQuantityAvailable
		{
			get
			{
				return this._EnableShowQuantityAvailable;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowQuantityAvailable != value)
				{
					this._EnableShowQuantityAvailable = value;
					this.PropertyHasChanged("EnableShowQuantityAvailable");
				}
			}
		}		

		
		
		/// <value>The ShowQuantityAvailablePlusOnOrder.</value>
		public bool ShowQuantityAvailablePlusOnOrder
		{
			get
			{
				return this._ShowQuantityAvailablePlusOnOrder;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowQuantityAvailablePlusOnOrder != value)
				{
					this._ShowQuantityAvailablePlusOnOrder = value;
					this.PropertyHasChanged("ShowQuantityAvailablePlusOnOrder");
				}
			}
		}		

		
		
		/// <value>The EnableShowQuantityAvailablePlusOnOrder.</value>
		public bool EnableShowQuantityAvailablePlusOnOrder
		{
			get
			{
				return this._EnableShowQuantityAvailablePlusOnOrder;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowQuantityAvailablePlusOnOrder != value)
				{
					this._EnableShowQuantityAvailablePlusOnOrder = value;
					this.PropertyHasChanged("EnableShowQuantityAvailablePlusOnOrder");
				}
			}
		}		

		
		
		/// <value>The ShowEstimatedDuration.</value>
		public bool ShowEstimatedDuration
		{
			get
			{
				return this._ShowEstimatedDuration;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowEstimatedDuration != value)
				{
					this._ShowEstimatedDuration = value;
					this.PropertyHasChanged("ShowEstimatedDuration");
				}
			}
		}		

		
		
		/// <value>The EnableShowEstimatedDuration.</value>
		public bool EnableShowEstimatedDuration
		{
			get
			{
				return this._EnableShowEstimatedDuration;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowEstimatedDuration != value)
				{
					this._EnableShowEstimatedDuration = value;
					this.PropertyHasChanged("EnableShowEstimatedDuration");
				}
			}
		}		

		
		
		/// <value>The ShowEstimatedOutOfStockDate.</value>
		public bool ShowEstimatedOutOfStockDate
		{
			get
			{
				return this._ShowEstimatedOutOfStockDate;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._ShowEstimatedOutOfStockDate != value)
				{
					this._ShowEstimatedOutOfStockDate = value;
					this.PropertyHasChanged("ShowEstimatedOutOfStockDate");
				}
			}
		}		

		
		
		/// <value>The EnableShowEstimatedOutOfStockDate.</value>
		public bool EnableShowEstimatedOutOfStockDate
		{
			get
			{
				return this._EnableShowEstimatedOutOfStockDate;				
			}
			
			[System.Diagnostics.DebuggerStepThrough()]
			set 
			{				
				if (this._EnableShowEstimatedOutOfStockDate != value)
				{
					this._EnableShowEstimatedOutOfStockDate = value;
					this.PropertyHasChanged("EnableShowEstimatedOutOfStockDate");
				}
			}
		}

		/// <summary>
		/// Updates the ShowXXXX flags based on the provided index list.
		/// </summary>
		/// <param name="selectedColumns">
		/// List of indexes which identify which columns are to be displayed
		/// </param>
		public void UpdateShownColumns(List<int> selectedColumns)
		{
			// The numbers 1 to 21 must stay in step with GetShownColumns. A list that is empty or
			// has no known numbers hides every column. Duplicates and unknown numbers are ignored.
			// A null list throws.
			ShowItemNameDescription = selectedColumns.Contains(1);
			ShowCategoryOrder = selectedColumns.Contains(2);
			ShowStartDate = selectedColumns.Contains(3);
			ShowProductCustom1 = selectedColumns.Contains(4);
			ShowProductCustom2 = selectedColumns.Contains(5);
			ShowProductCustom3 = selectedColumns.Contains(6);
			ShowProductCustom4 = selectedColumns.Contains(7);
			ShowProductCustom5 = selectedColumns.Contains(8);
			ShowProductCustom6 = selectedColumns.Contains(9);
			ShowProductCustom7 = selectedColumns.Contains(10);
			ShowProductCustom8 = selectedColumns.Contains(11);
			ShowProductCustom9 = selectedColumns.Contains(12);
			ShowProductCustom10 = selectedColumns.Contains(13);
			ShowQuantitySoldRecently = selectedColumns.Contains(14);
			ShowQuantityOnHand = selectedColumns.Contains(15);
			ShowQuantityReserved = selectedColumns.Contains(16);
			ShowQuantityOnOrder = selectedColumns.Contains(17);
			ShowQuantityAvailable = selectedColumns.Contains(18);
			ShowQuantityAvailablePlusOnOrder = selectedColumns.Contains(19);
			ShowEstimatedDuration = selectedColumns.Contains(20);
			ShowEstimatedOutOfStockDate = selectedColumns.Contains(21);
		}

		/// <summary>
		/// Gets an index list of columns which are marked for display
		/// </summary>
		/// <returns>A list of integer column indexes</returns>
		public List<int> GetShownColumns()
		{
			// Returns the numbers in ascending order, matching UpdateShownColumns. For example,
			// the static defaults give 1, 3, 14, 19, 20, 21.
			List<int> returnValue = new List<int>();
			if (ShowItemNameDescription) returnValue.Add(1);
			if (ShowCategoryOrder) returnValue.Add(2);
			if (ShowStartDate) returnValue.Add(3);
			if (ShowProductCustom1) returnValue.Add(4);
			if (ShowProductCustom2) returnValue.Add(5);
			if (ShowProductCustom3) returnValue.Add(6);
			if (ShowProductCustom4) returnValue.Add(7);
			if (ShowProductCustom5) returnValue.Add(8);
			if (ShowProductCustom6) returnValue.Add(9);
			if (ShowProductCustom7) returnValue.Add(10);
			if (ShowProductCustom8) returnValue.Add(11);
			if (ShowProductCustom9) returnValue.Add(12);
			if (ShowProductCustom10) returnValue.Add(13);
			if (ShowQuantitySoldRecently) returnValue.Add(14);
			if (ShowQuantityOnHand) returnValue.Add(15);
			if (ShowQuantityReserved) returnValue.Add(16);
			if (ShowQuantityOnOrder) returnValue.Add(17);
			if (ShowQuantityAvailable) returnValue.Add(18);
			if (ShowQuantityAvailablePlusOnOrder) returnValue.Add(19);
			if (ShowEstimatedDuration) returnValue.Add(20);
			if (ShowEstimatedOutOfStockDate) returnValue.Add(21);
			return returnValue;
		}

		#endregion //Public properties

		#region Public methods
		// Required by IReportParam interface.
		public virtual List<string> GetFilterByOptions()
		{
			// Each name must match a filter property and its XML element name in ToXml, since
			// names are the link between them.
			return new List<string>(new string[]{
				"FilterByOrderStatus",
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
				"FilterByProductCustom10",});
		}

		// Required by IReportParam interface.
		public virtual List<string> GetDefaultFilterByOptions()
		{
			// Returns an empty list, so no filter is marked as a default.
			List<string> list = new List<string>();


			return list;
		}
		
		
		/// <summary>
		/// Given a SavedReportSettings object, this method will update
		/// all properties of this it with this object's properties.
		/// This method is used for exporting this report settings
		/// to a object which can be serialized to file.
		/// </summary>
		/// <param name="s">
		/// The SavedReportSettings object to be updated.
		/// </param>
		public virtual void UpdateReportSettings(SavedReportSettings s)
		{
			s.Name = this.ReportTitle;
			s.Description = this.ReportDescription;
			s.IsManualDescription = this.IsManualDescription;
			s.SoftwareVersion = InFlowConstants.SoftwareVersion;
			// Must equal the string checked in UpdateFromSavedReportSettings. If one is changed
			// without the other, saved reports of this type can no longer be reopened.
			s.ReportType = "InventoryDuration";

			s.IsAutoSave = this.IsAutoSave;
			s.IsLandscape = this.IsLandscape;
			s.ShowFullOptions = this.ShowFullOptions;
			// The report-specific settings travel only inside this XML. The columns set above
			// carry just the shared metadata.
			s.Data = this.ToXml();
		}


		/// <summary>
		/// Given a SavedReportSettings object, this method will update
		/// this instance of this class with those properties of the
		/// SavedReportSettings which define this report param object.
		/// This method is used when a SavedReportSettings object is being
		/// opened from a saved report, and the IReportParam instance
		/// is to be updated with the saved properties (i.e. reverse of
		/// UpdateReportSettings method.)
		/// </summary>
		/// <param name="s">
		/// The object whose attributes are to update this instance
		/// of this class.
		/// </param>
		public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
		{
			// Validation logic.
			if (s.ReportType != "InventoryDuration")
			{
				// The type string must match the one written in UpdateReportSettings, exactly and
				// case-sensitively. Settings saved by any other report are rejected before any
				// field of this object changes.
				throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");
			}

			// Update those attributes which are always generated,
            // whether or not fields exist in serialized data.
            UpdateMetadataFromSavedReportSettings(s);

			// Deserialize report specific attributes
			SavedReportSettingsDeserializer.FromXml(this, s.Data);
		}


		/// <summary>
		/// Given a SavedReportSettings object, this method will update
		/// this instance of this class with those properties of the
		/// SavedReportSettings which define this report param object.
		/// This method is used before updating this instance with the
		/// one from the serialized XML data of the SavedReportSettings.
		/// I.e. this method updates those attributes which are always
		/// generated, regardless of whether they appear in serialized
		/// data of SavedReportSettings.
		/// </summary>
		/// <param name="s">
		/// The object whose attributes are to update this instance
		/// of this class.
		/// </param>
		protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s)
        {
			// The fields are written directly, not through the setters. Loading therefore raises
			// no change notification, and the ReportDescription setter cannot mark the description
			// as manual. The loaded IsManualDescription value is kept as stored.
			_ReportTitle = s.Name;
			_ReportDescription = s.Description;
            _IsManualDescription = s.IsManualDescription;
			_LastModUserId = s.LastModUserId;
			_LastModDttm = s.LastModDttm;
			// This copies the id the store assigned. After an insert it turns the new object's 0
			// into the real key, which GetIdValue and DataPortal_DeleteSelf then use.
			_SavedReportSettingsId = s.SavedReportSettingsId;

			_IsAutoSave = s.IsAutoSave;
			_IsLandscape = s.IsLandscape;
			_ShowFullOptions = s.ShowFullOptions;
        }
		
		
		/// <summary>
		/// Creates and initializes new instance of SavedReportSettings
		/// class with the value of IReportParam interface instance
		/// this method is called on.
		/// </summary>
		public virtual SavedReportSettings GetReportSettings()
		{
			SavedReportSettings settings = SavedReportSettings.NewSavedReportSettings();
            UpdateReportSettings(settings);
			return settings; 
		}
		
		
		/// <summary>
		/// Serializes all properties new instance of IReportParam sub-class
		/// to an XML string.
		/// </summary>
		public virtual string ToXml()
		{
			// Disposing the stream at the end of this block releases everything. The StreamReader
			// inside also closes the same stream when it is disposed.
			using (System.IO.MemoryStream s = new System.IO.MemoryStream())
			{
				// Encoding.UTF8 makes the writer emit a byte order mark. The StreamReader below
				// detects the mark and strips it, so the returned string starts at the XML
				// declaration.
				System.Xml.XmlTextWriter xml = new XmlTextWriter(s, Encoding.UTF8);

				xml.WriteStartDocument();

				// Every setting is a child of a single SavedReportSettings root. The element names
				// are what SavedReportSettingsDeserializer.FromXml reads back, so renaming one
				// here breaks loading of earlier saves.
				xml.WriteStartElement("SavedReportSettings");
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByOrderStatus, "FilterByOrderStatus", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCategoryId, "FilterByCategoryId", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProdId, "FilterByProdId", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom1, "FilterByProductCustom1", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom2, "FilterByProductCustom2", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom3, "FilterByProductCustom3", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom4, "FilterByProductCustom4", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom5, "FilterByProductCustom5", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom6, "FilterByProductCustom6", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom7, "FilterByProductCustom7", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom8, "FilterByProductCustom8", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom9, "FilterByProductCustom9", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(FilterByProductCustom10, "FilterByProductCustom10", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(OptionNumDays, "OptionNumDays", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ReportTitle, "ReportTitle", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ReportDescription, "ReportDescription", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(IsManualDescription, "IsManualDescription", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(GroupBy, "GroupBy", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy1, "SortBy1", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy2, "SortBy2", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(SortBy3, "SortBy3", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowItemNameDescription, "ShowItemNameDescription", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowCategoryOrder, "ShowCategoryOrder", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowStartDate, "ShowStartDate", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom1, "ShowProductCustom1", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom2, "ShowProductCustom2", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom3, "ShowProductCustom3", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom4, "ShowProductCustom4", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom5, "ShowProductCustom5", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom6, "ShowProductCustom6", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom7, "ShowProductCustom7", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom8, "ShowProductCustom8", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom9, "ShowProductCustom9", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom10, "ShowProductCustom10", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantitySoldRecently, "ShowQuantitySoldRecently", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantityOnHand, "ShowQuantityOnHand", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantityReserved, "ShowQuantityReserved", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantityOnOrder, "ShowQuantityOnOrder", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantityAvailable, "ShowQuantityAvailable", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowQuantityAvailablePlusOnOrder, "ShowQuantityAvailablePlusOnOrder", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowEstimatedDuration, "ShowEstimatedDuration", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShowEstimatedOutOfStockDate, "ShowEstimatedOutOfStockDate", xml);
				SavedReportSettingsDeserializer.WriteXmlProperty(ShownSearchCriteria, "ShownSearchCriteria", xml);

			xml.WriteEndElement();

			xml.WriteEndDocument();

			// Flush before rewinding, because the writer buffers. Without it the reader could see
			// a partial or empty document.
			xml.Flush();
			// Rewinds to the start, because the writer left the position at the end of the data.
			s.Position = 0;

			string result;

			using (System.IO.StreamReader reader = new System.IO.StreamReader(s, Encoding.UTF8))
			{
				result = reader.ReadToEnd();			
			}

			return result;
			}
		}
		#endregion //Public methods


		#region protected methods

		protected virtual void AddPropertyChangedHandler()
		{
			System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler 
				= this.DoGetPropertyChangedEventHandler(); 
		
			if (propertyChangedHandler != null)
			{
				// Chains the subclass handler onto PropertyChanged. This is called both from the
				// constructor and after deserialization.
				PropertyChanged 
					+= propertyChangedHandler;

			}
		}

		/// <summary>
		/// Subclasses can override this function and return a 
		/// property change event, in which case, the event would
		/// be added/chained to the default event by calling 
		/// 'AddPropertyChangedHandler'.
		/// </summary>
		protected virtual System.ComponentModel.PropertyChangedEventHandler 
			DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			// Event subscriptions are not carried over by serialization, so the handler is
			// attached again here. Without it, a cloned or transferred object would lose the
			// subclass handler.
			AddPropertyChangedHandler();
		}

		#endregion //protected methods

		#region Authorization Rules

		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// Determines whether this business object can be added to the database.
		/// </summary>
		/// <returns>True, if the logged in user has permission, false otherwise</returns>
		public virtual bool CanAddObject()
		{
			return true;
		}

		/// <summary>
		/// Determines whether this business object can be retrieved from the database.
		/// </summary>
		/// <returns>True, if the logged in user has permission, false otherwise</returns>
		public virtual bool CanGetObject()
		{
			return true;
		}

		/// <summary>
		/// Determines whether this business object can be deleted from the database.
		/// </summary>
		/// <returns>True, if the logged in user has permission, false otherwise</returns>
		public virtual bool CanDeleteObject()
		{
			return true;
		}

		/// <summary>
		/// Determines whether this business object can be changed and saved to the database.
		/// </summary>
		/// <returns>True, if the logged in user has permission, false otherwise</returns>
		public virtual bool CanEditObject()
		{
			return true;
		}

		#endregion //Authorization Rules

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GenReportInventoryDurationParam"/> class.
		/// </summary>
		protected GenReportInventoryDurationParam()
		{
			// Defaults are applied before the change handler is attached. Setting them therefore
			// does not reach the subclass handler.
			SetStaticDefaultValues();

			AddPropertyChangedHandler();

			// Rules are checked last, once the defaults are in place.
			ValidationRules.CheckRules();
		}

		#endregion //Constructors

		#region Factory Methods

		/// <summary>
		/// Returns a copy of this report param object.
		/// </summary>
		/// <returns>A copy of this <see cref="ReportInventoryDurationParam"/> object.</returns>
		public IReportParam CloneReportParam()
		{
            // Clone returns a ReportInventoryDurationParam, which is exposed here through the
            // IReportParam interface.
            return Clone();
		}

		[NonSerialized]
		protected static readonly log4net.ILog log 
			= log4net.LogManager.GetLogger(typeof(ReportInventoryDurationParam));

		/// <summary>
		/// Saves the <see cref="ReportInventoryDurationParam"/> object.
		/// </summary>
		public override ReportInventoryDurationParam Save()
		{
			// Must run before base.Save. The before-save hooks, including the last-modifying user
			// id, have to be in place on the object that gets persisted.
			GenDoBeforeSave();
		
		    try
		    {
		       // base.Save hands back the saved object, which is not necessarily this instance.
		       // That is why the after-save hook is called on returnValue and not on this.
		       ReportInventoryDurationParam  returnValue = base.Save();
		       returnValue.GenDoAfterSave();
		       return returnValue;
		    }
		    catch (Csla.Validation.ValidationException ve)
		    {
		       // Attaches the unsaved object to the exception so callers can show its broken
		       // rules. The bare throw then rethrows with the original stack trace.
		       ve.Data["BusinessObject"] = this;
		       throw;
		    }

		}

		/// <summary>
		/// Saves the <see cref="ReportInventoryDurationParam"/> object.
		/// </summary>
		public IReportParam SaveReportParam()
		{
			return this.Save();
		}

		/// <summary>
		/// Runs before base.Save so the id of the logged-in user is already on the object when it
		/// is persisted. It writes the field directly, so no change notification is raised.
		/// </summary>
		internal virtual void GenDoBeforeSave()
        {
            // update who this report was last modified by
            this._LastModUserId = CurrentSession.LoggedInUserId;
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
			// Many business objects will need some special attention after loading, this in a method for that purpose.
		}

		/// <summary>
		/// Validates the underlying data for all fields and returns the broken rules.
		/// </summary>
		/// <returns>A list of <see cref="Csla.Validation.BrokenRule"/> objects.</returns>
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			// A new list is returned each time, so callers can change it without affecting the
			// object's broken rules.
			List<Csla.Validation.BrokenRule> _fullBrokenRules = new List<Csla.Validation.BrokenRule>();

			_fullBrokenRules.AddRange(this.BrokenRulesCollection);

			return _fullBrokenRules;
		}
		#endregion //Factory Methods

		#region Business & Validation Rules

		protected override void AddBusinessRules()
		{
		}
        #endregion //Business & Validation Rules

		#region Defaults

		protected virtual void SetStaticDefaultValues()
		{
			// Assigned to the field rather than the property, so setting the default title raises
			// no change notification.
			_ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.InventoryDuration);

			// These override the field initializers, which set every Show flag to true. The Enable
			// flags are not touched here and stay true.
			ShowItemNameDescription = true; 
			ShowCategoryOrder = false; 
			ShowStartDate = true; 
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
			ShowQuantitySoldRecently = true; 
			ShowQuantityOnHand = false; 
			ShowQuantityReserved = false; 
			ShowQuantityOnOrder = false; 
			ShowQuantityAvailable = false; 
			ShowQuantityAvailablePlusOnOrder = true; 
			ShowEstimatedDuration = true; 
			ShowEstimatedOutOfStockDate = true; 

			// SortBy2 and SortBy3 are left null, so by default only one sort level is set.
			GroupBy = 1; 
			SortBy1 = 1;

			IsAutoSave = true;
			IsLandscape = false;
			ShowFullOptions = false;
		}

		protected override object GetIdValue()
		{
			// Holds 0 until the first insert copies back the stored id.
			return _SavedReportSettingsId;
		}

		#endregion //Defaults

		#region Data Access

		
		#region Criteria
		
		/// <summary>
		/// Used to get/fetch/load existing instance of ReportInventoryDurationParam
		/// </summary>
		[Serializable()]
		protected class Criteria
			: Csla.CriteriaBase
		{
			protected int _id;
			public int Id {
				get {return _id;}
			}
			
			protected SavedReportSettings _savedReport;
			
			/// <summary>
			/// When built from an id, SavedReport is null. DataPortal_FetchBody then loads the
			/// settings by this id.
			/// </summary>
			public Criteria(int id)
				: base(typeof(ReportInventoryDurationParam))
			{
				_id = id;
			}
			
			/// <summary>
			/// When built from a SavedReportSettings, Id stays 0 and the given settings are used
			/// directly.
			/// </summary>
			public Criteria(SavedReportSettings s)
				:base(typeof(ReportInventoryDurationParam))
			{
				_savedReport = s;
			}

			public SavedReportSettings SavedReport
			{
				get
				{
					return _savedReport;
				}
			}
		}
		
		#endregion //Criteria

		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
            return SqlErrorParser.PublicInstance;
		}

		/// <summary>
		/// Handles object creation by the data portal.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			// DoSetDefaultValues does nothing here, so subclasses can add creation-time defaults
			// before rules are checked.
			DoSetDefaultValues();
			ValidationRules.CheckRules();
		}

		public virtual void DoSetDefaultValues()
		{
		}

		// Called when getting existing business object
		protected virtual void DataPortal_Fetch(GenReportInventoryDurationParam.Criteria criteria)
		{
			try
			{
				DataPortal_FetchBody(criteria);
			}

			catch (Exception e)
			{
				// ServerReturnedException passes through unchanged. SqlException is translated by
				// the SQL error parser. Anything else is wrapped so callers always receive one of
				// these two types.
				if (e is ServerReturnedException)
				{
					throw;
				}
				else if (e is SqlException)
				{
					throw DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);
				}
				else
				{
					throw new ServerReturnedException(e.Message, e);
				}
			}
			// Only reached when the fetch succeeded, so rules are never checked on a half-loaded
			// object.
			ValidationRules.CheckRules();
		}

		protected virtual void DataPortal_FetchBody(GenReportInventoryDurationParam.Criteria criteria)
		{
			SavedReportSettings s = criteria.SavedReport;
			
			// Settings already supplied in the criteria take precedence over the id, so no extra
			// fetch is needed for them.
			if (s == null)
			{
				s = SavedReportSettings.GetSavedReportSettings(criteria.Id);
			}
			
			UpdateFromSavedReportSettings(s);
		}

		// Called when inserting business object
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
			try
			{
				DataPortal_InsertBody();
			}
			catch (Exception e)
			{
				if (e is ServerReturnedException)
				{
					throw;
				}
				else if (e is SqlException)
				{
					throw DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);
				}
				else
				{
					throw new ServerReturnedException(e.Message, e);
				}
			}
		}

		protected virtual void DataPortal_InsertBody()
		{
			// Builds fresh settings from the current values. The store assigns the key on save,
			// and the metadata refresh below copies it back.
			SavedReportSettings s = GetReportSettings();
			
			s = s.Save();
			
			// Refreshes the id and modification fields from the stored settings, so a later update
			// or delete targets the right row.
			this.UpdateMetadataFromSavedReportSettings(s);
		}

		// Called when updating business object
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try
			{
				DataPortal_UpdateBody();
			}
			catch (Exception e)
			{
				// DataPortalException is also passed through here. The nested s.Save runs through
				// the data portal and can raise it, and rethrowing avoids wrapping it a second
				// time.
				if (e is ServerReturnedException || e is DataPortalException)
				{
					throw;
				}
				else if (e is SqlException)
				{
					throw DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);
				}
				else
				{
					throw new ServerReturnedException(e.Message, e);
				}
			}
		}

		protected virtual void DataPortal_UpdateBody()
		{
			// The connection manager is held for the whole fetch, update and save, so these calls
			// can share one connection inside the transaction.
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				// The stored settings are reloaded by id, then overwritten from this object before
				// saving.
				SavedReportSettings s 
					= SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId); 
			
				this.UpdateReportSettings(s);
				
				s.Save();

				this.UpdateMetadataFromSavedReportSettings(s);
			}
		}

		// Called when deleting business object
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			// Deletes by the current id. For an object that was never inserted, that id is 0.
			DataPortal_Delete(new GenReportInventoryDurationParam.Criteria(_SavedReportSettingsId));
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(GenReportInventoryDurationParam.Criteria criteria)
		{
			try
			{
				DataPortal_DeleteBody(criteria);
			}
			catch (Exception e)
			{
				if (e is ServerReturnedException)
				{
					throw;
				}
				else if (e is SqlException)
				{
					throw DataPortal_GetSqlErrorParser().ParseSqlException(e as SqlException, this);
				}
				else
				{
					throw new ServerReturnedException(e.Message, e);
				}
			}
		}

		protected virtual void DataPortal_DeleteBody(GenReportInventoryDurationParam.Criteria criteria)
		{
			// Only the SavedReportSettings row is deleted. This object keeps its field values
			// after the delete.
			SavedReportSettings.DeleteSavedReportSettings(
				criteria.Id);
		}

		#endregion //Data Access
	}
}
