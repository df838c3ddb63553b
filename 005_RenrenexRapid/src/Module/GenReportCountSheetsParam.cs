using Csla.Data;
using Csla.Validation;
using Csla;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Renrenex.Rapid.Base;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Xml;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenReportCountSheetsParam (editable root object).<br/>
	/// This is a generated base class of <see cref="ReportCountSheetsParam"/> business object.
	/// This class is serializable.
	/// </summary>
	[Serializable]
	public class GenReportCountSheetsParam : RenrenexBusinessBase<ReportCountSheetsParam>, IReportParam
	{

		#region Business Properties
		
		/// <summary>
		/// Maintains metadata about <see cref="SavedReportSettingsId"/> property.
		/// </summary>
		protected int _SavedReportSettingsId = default(int);

		/// <summary>
		/// Gets the Saved Report Settings Id.
		/// </summary>
		/// <value>The Saved Report Settings Id.</value>
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int SavedReportSettingsId
		{
			get { return _SavedReportSettingsId; }
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="Timestamp"/> property.
		/// </summary>
		protected byte[] _Timestamp = new byte[8];

		/// <summary>
		/// Gets a timestamp value.
		/// </summary>
		/// <value>The timestamp value.</value>
		public virtual byte[] Timestamp
		{
			get { return _Timestamp; }
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="LastModUserId"/> property.
		/// </summary>
		protected int _LastModUserId = default(int);

		/// <summary>
		/// Gets or sets the Last Mod User Id.
		/// </summary>
		/// <value>The Last Mod User Id.</value>
		public virtual int LastModUserId
		{
			get { return _LastModUserId; }
			set
			{
				if (_LastModUserId!=value)
				{
					_LastModUserId = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="LastModDttm"/> property.
		/// </summary>
		protected SmartDate _LastModDttm;

		/// <summary>
		/// Gets or sets the Last Mod Dttm.
		/// </summary>
		/// <value>The Last Mod Dttm.</value>
		public virtual SmartDate LastModDttm
		{
			get { return _LastModDttm; }
			set
			{
				if (_LastModDttm!=value)
				{
					_LastModDttm = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="IsAutoSave"/> property.
		/// </summary>
		protected bool _IsAutoSave = default(bool);

		/// <summary>
		/// Gets or sets the Is Auto Save.
		/// </summary>
		/// <value>The Is Auto Save.</value>
		public virtual bool IsAutoSave
		{
			get { return _IsAutoSave; }
			set
			{
				if (_IsAutoSave!=value)
				{
					_IsAutoSave = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="IsLandscape"/> property.
		/// </summary>
		protected bool _IsLandscape = default(bool);

		/// <summary>
		/// Gets or sets the Is Landscape.
		/// </summary>
		/// <value>The Is Landscape.</value>
		public virtual bool IsLandscape
		{
			get { return _IsLandscape; }
			set
			{
				if (_IsLandscape!=value)
				{
					_IsLandscape = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ReportDescription"/> property.
		/// </summary>
		protected string _ReportDescription = string.Empty;

		/// <summary>
		/// Gets or sets the Report Description.
		/// </summary>
		/// <value>The Report Description.</value>
		public virtual string ReportDescription
		{
			get { return _ReportDescription; }
			set 
			{
				if (value == null)
				{
					value = string.Empty;
				}
				if (_ReportDescription!=value)
				{
					_ReportDescription = value;
					// Any assignment through this setter that changes the value marks the
					// description as user-written. Null is first turned into an empty string, so
					// null and "" count as the same value.
					IsManualDescription = true;
					PropertyHasChanged();
				}
			}
		}
		protected virtual void SetAutoDescription(string newDescription)
		{
			// The description must be assigned before the flag is cleared. The setter sets
			// IsManualDescription to true, and swapping these two lines would leave an automatic
			// description marked as manual.
			this.ReportDescription = newDescription;
			this.IsManualDescription = false;
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="FilterByCategoryId"/> property.
		/// </summary>
		protected int? _FilterByCategoryId;

		/// <summary>
		/// Gets or sets the Filter By Category Id.
		/// </summary>
		/// <value>The Filter By Category Id.</value>
		public virtual int? FilterByCategoryId
		{
			get { return _FilterByCategoryId; }
			set
			{
				// The comparison checks for a change of value. For the List properties the same
				// check compares references, so changing the items of the current list raises no
				// notification.
				if (_FilterByCategoryId!=value)
				{
					_FilterByCategoryId = value;
					NonPersistentPropertyHasChanged("FilterByCategoryId");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="FilterByProdId"/> property.
		/// </summary>
		protected List<int> _FilterByProdId = new List<int>();

		/// <summary>
		/// Gets or sets the Filter By Prod Id.
		/// </summary>
		/// <value>The Filter By Prod Id.</value>
		public virtual List<int> FilterByProdId
		{
			get { return _FilterByProdId; }
			set
			{
				if (_FilterByProdId!=value)
				{
					_FilterByProdId = value;
					NonPersistentPropertyHasChanged("FilterByProdId");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="FilterByProductCustom1"/> property.
		/// </summary>
		protected string _FilterByProductCustom1 = string.Empty;

		/// <summary>
		/// Gets or sets the Filter By Product Custom 1.
		/// </summary>
		/// <value>The Filter By Product Custom 1.</value>
		public virtual string FilterByProductCustom1
		{
			get { return _FilterByProductCustom1; }
			set 
			{
				if (value == null)
				{
					value = string.Empty;
				}
				if (_FilterByProductCustom1!=value)
				{
					_FilterByProductCustom1 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom1");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="FilterByProductCustom2"/> property.
		/// </summary>
		protected string _FilterByProductCustom2 = string.Empty;

		/// <summary>
		/// Gets or sets the Filter By Product Custom 2.
		/// </summary>
		/// <value>The Filter By Product Custom 2.</value>
		public virtual string FilterByProductCustom2
		{
			get { return _FilterByProductCustom2; }
			set 
			{
				if (value == null)
				{
					value = string.Empty;
				}
				if (_FilterByProductCustom2!=value)
				{
					_FilterByProductCustom2 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom2");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="FilterByProductCustom3"/> property.
		/// </summary>
		protected string _FilterByProductCustom3 = string.Empty;

		/// <summary>
		/// Gets or sets the Filter By Product Custom 3.
		/// </summary>
		/// <value>The Filter By Product Custom 3.</value>
		public virtual string FilterByProductCustom3
		{
			get { return _FilterByProductCustom3; }
			set 
			{
				if (value == null)
				{
					value = string.Empty;
				}
				if (_FilterByProductCustom3!=value)
				{
					_FilterByProductCustom3 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom3");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="FilterByProductCustom4"/> property.
		/// </summary>
		protected string _FilterByProductCustom4 = string.Empty;

		/// <summary>
		/// Gets or sets the Filter By Product Custom 4.
		/// </summary>
		/// <value>The Filter By Product Custom 4.</value>
		public virtual string FilterByProductCustom4
		{
			get { return _FilterByProductCustom4; }
			set 
			{
				if (value == null)
				{
					value = string.Empty;
				}
				if (_FilterByProductCustom4!=value)
				{
					_FilterByProductCustom4 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom4");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="FilterByProductCustom5"/> property.
		/// </summary>
		protected string _FilterByProductCustom5 = string.Empty;

		/// <summary>
		/// Gets or sets the Filter By Product Custom 5.
		/// </summary>
		/// <value>The Filter By Product Custom 5.</value>
		public virtual string FilterByProductCustom5
		{
			get { return _FilterByProductCustom5; }
			set 
			{
				if (value == null)
				{
					value = string.Empty;
				}
				if (_FilterByProductCustom5!=value)
				{
					_FilterByProductCustom5 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom5");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="FilterByProductCustom6"/> property.
		/// </summary>
		protected string _FilterByProductCustom6 = string.Empty;

		/// <summary>
		/// Gets or sets the Filter By Product Custom 6.
		/// </summary>
		/// <value>The Filter By Product Custom 6.</value>
		public virtual string FilterByProductCustom6
		{
			get { return _FilterByProductCustom6; }
			set 
			{
				if (value == null)
				{
					value = string.Empty;
				}
				if (_FilterByProductCustom6!=value)
				{
					_FilterByProductCustom6 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom6");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="FilterByProductCustom7"/> property.
		/// </summary>
		protected string _FilterByProductCustom7 = string.Empty;

		/// <summary>
		/// Gets or sets the Filter By Product Custom 7.
		/// </summary>
		/// <value>The Filter By Product Custom 7.</value>
		public virtual string FilterByProductCustom7
		{
			get { return _FilterByProductCustom7; }
			set 
			{
				if (value == null)
				{
					value = string.Empty;
				}
				if (_FilterByProductCustom7!=value)
				{
					_FilterByProductCustom7 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom7");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="FilterByProductCustom8"/> property.
		/// </summary>
		protected string _FilterByProductCustom8 = string.Empty;

		/// <summary>
		/// Gets or sets the Filter By Product Custom 8.
		/// </summary>
		/// <value>The Filter By Product Custom 8.</value>
		public virtual string FilterByProductCustom8
		{
			get { return _FilterByProductCustom8; }
			set 
			{
				if (value == null)
				{
					value = string.Empty;
				}
				if (_FilterByProductCustom8!=value)
				{
					_FilterByProductCustom8 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom8");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="FilterByProductCustom9"/> property.
		/// </summary>
		protected string _FilterByProductCustom9 = string.Empty;

		/// <summary>
		/// Gets or sets the Filter By Product Custom 9.
		/// </summary>
		/// <value>The Filter By Product Custom 9.</value>
		public virtual string FilterByProductCustom9
		{
			get { return _FilterByProductCustom9; }
			set 
			{
				if (value == null)
				{
					value = string.Empty;
				}
				if (_FilterByProductCustom9!=value)
				{
					_FilterByProductCustom9 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom9");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="FilterByProductCustom10"/> property.
		/// </summary>
		protected string _FilterByProductCustom10 = string.Empty;

		/// <summary>
		/// Gets or sets the Filter By Product Custom 10.
		/// </summary>
		/// <value>The Filter By Product Custom 10.</value>
		public virtual string FilterByProductCustom10
		{
			get { return _FilterByProductCustom10; }
			set 
			{
				if (value == null)
				{
					value = string.Empty;
				}
				if (_FilterByProductCustom10!=value)
				{
					_FilterByProductCustom10 = value;
					NonPersistentPropertyHasChanged("FilterByProductCustom10");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="FilterByCsStatus"/> property.
		/// </summary>
		protected List<int> _FilterByCsStatus = new List<int>();

		/// <summary>
		/// Gets or sets the Filter By Count Sheet Status.
		/// </summary>
		/// <value>The Filter By Count Sheet Status.</value>
		public virtual List<int> FilterByCsStatus
		{
			get { return _FilterByCsStatus; }
			set
			{
				if (_FilterByCsStatus!=value)
				{
					_FilterByCsStatus = value;
					NonPersistentPropertyHasChanged("FilterByCsStatus");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="FilterByCsStartedDate"/> property.
		/// </summary>
		protected DateRange _FilterByCsStartedDate = new DateRange();

		/// <summary>
		/// Gets or sets the Filter By Count Sheet Started Date.
		/// </summary>
		/// <value>The Filter By Count Sheet Started Date.</value>
		public virtual DateRange FilterByCsStartedDate
		{
			get { return _FilterByCsStartedDate; }
			set
			{
				// There is no equality check here, so every assignment raises a change
				// notification, even if the same range is assigned again.
				_FilterByCsStartedDate = value;
				NonPersistentPropertyHasChanged("FilterByCsStartedDate");
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="FilterByCsCompletedDate"/> property.
		/// </summary>
		protected DateRange _FilterByCsCompletedDate = new DateRange();

		/// <summary>
		/// Gets or sets the Filter By Count Sheet Completed Date.
		/// </summary>
		/// <value>The Filter By Count Sheet Completed Date.</value>
		public virtual DateRange FilterByCsCompletedDate
		{
			get { return _FilterByCsCompletedDate; }
			set
			{
				_FilterByCsCompletedDate = value;
				NonPersistentPropertyHasChanged("FilterByCsCompletedDate");
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="FilterByCsCountedBy"/> property.
		/// </summary>
		protected string _FilterByCsCountedBy = string.Empty;

		/// <summary>
		/// Gets or sets the Filter By Count Sheet Counted By.
		/// </summary>
		/// <value>The Filter By Count Sheet Counted By.</value>
		public virtual string FilterByCsCountedBy
		{
			get { return _FilterByCsCountedBy; }
			set 
			{
				if (value == null)
				{
					value = string.Empty;
				}
				if (_FilterByCsCountedBy!=value)
				{
					_FilterByCsCountedBy = value;
					NonPersistentPropertyHasChanged("FilterByCsCountedBy");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ReportTitle"/> property.
		/// </summary>
		protected string _ReportTitle = string.Empty;

		/// <summary>
		/// Gets or sets the Report Title.
		/// </summary>
		/// <value>The Report Title.</value>
		public virtual string ReportTitle
		{
			get { return _ReportTitle; }
			set 
			{
				if (value == null)
				{
					value = string.Empty;
				}
				if (_ReportTitle!=value)
				{
					_ReportTitle = value;
					NonPersistentPropertyHasChanged("ReportTitle");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="IsManualDescription"/> property.
		/// </summary>
		protected bool _IsManualDescription = default(bool);

		/// <summary>
		/// Gets or sets the Is Manual Description.
		/// </summary>
		/// <value>The Is Manual Description.</value>
		public virtual bool IsManualDescription
		{
			get { return _IsManualDescription; }
			set
			{
				if (_IsManualDescription!=value)
				{
					_IsManualDescription = value;
					NonPersistentPropertyHasChanged("IsManualDescription");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="GroupBy"/> property.
		/// </summary>
		protected int _GroupBy = default(int);

		/// <summary>
		/// Gets or sets the Group By.
		/// </summary>
		/// <value>The Group By.</value>
		public virtual int GroupBy
		{
			get { return _GroupBy; }
			set
			{
				if (_GroupBy!=value)
				{
					_GroupBy = value;
					NonPersistentPropertyHasChanged("GroupBy");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="SortBy1"/> property.
		/// </summary>
		protected int? _SortBy1;

		/// <summary>
		/// Gets or sets the Sort By 1.
		/// </summary>
		/// <value>The Sort By 1.</value>
		public virtual int? SortBy1
		{
			get { return _SortBy1; }
			set
			{
				if (_SortBy1!=value)
				{
					_SortBy1 = value;
					NonPersistentPropertyHasChanged("SortBy1");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="SortBy2"/> property.
		/// </summary>
		protected int? _SortBy2;

		/// <summary>
		/// Gets or sets the Sort By 2.
		/// </summary>
		/// <value>The Sort By 2.</value>
		public virtual int? SortBy2
		{
			get { return _SortBy2; }
			set
			{
				if (_SortBy2!=value)
				{
					_SortBy2 = value;
					NonPersistentPropertyHasChanged("SortBy2");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="SortBy3"/> property.
		/// </summary>
		protected int? _SortBy3;

		/// <summary>
		/// Gets or sets the Sort By 3.
		/// </summary>
		/// <value>The Sort By 3.</value>
		public virtual int? SortBy3
		{
			get { return _SortBy3; }
			set
			{
				if (_SortBy3!=value)
				{
					_SortBy3 = value;
					NonPersistentPropertyHasChanged("SortBy3");
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowItemNameDescription"/> property.
		/// </summary>
		protected bool _ShowItemNameDescription = true;

		/// <summary>
		/// Gets or sets the ShowItemNameDescription.
		/// </summary>
		/// <value>The ShowItemNameDescription.</value>
		public bool ShowItemNameDescription
		{
			get { return _ShowItemNameDescription; }
			set
			{
				if (_ShowItemNameDescription!=value)
				{
					_ShowItemNameDescription = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowItemNameDescription"/> property.
		/// </summary>
		protected bool _EnableShowItemNameDescription = true;

		/// <summary>
		/// Gets or sets the EnableShowItemNameDescription.
		/// </summary>
		/// <value>The EnableShowItemNameDescription.</value>
		public bool EnableShowItemNameDescription
		{
			get { return _EnableShowItemNameDescription; }
			set
			{
				if (_EnableShowItemNameDescription!=value)
				{
					_EnableShowItemNameDescription = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowCategoryOrder"/> property.
		/// </summary>
		protected bool _ShowCategoryOrder = true;

		/// <summary>
		/// Gets or sets the ShowCategoryOrder.
		/// </summary>
		/// <value>The ShowCategoryOrder.</value>
		public bool ShowCategoryOrder
		{
			get { return _ShowCategoryOrder; }
			set
			{
				if (_ShowCategoryOrder!=value)
				{
					_ShowCategoryOrder = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowCategoryOrder"/> property.
		/// </summary>
		protected bool _EnableShowCategoryOrder = true;

		/// <summary>
		/// Gets or sets the EnableShowCategoryOrder.
		/// </summary>
		/// <value>The EnableShowCategoryOrder.</value>
		public bool EnableShowCategoryOrder
		{
			get { return _EnableShowCategoryOrder; }
			set
			{
				if (_EnableShowCategoryOrder!=value)
				{
					_EnableShowCategoryOrder = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowLocation"/> property.
		/// </summary>
		protected bool _ShowLocation = true;

		/// <summary>
		/// Gets or sets the ShowLocation.
		/// </summary>
		/// <value>The ShowLocation.</value>
		public bool ShowLocation
		{
			get { return _ShowLocation; }
			set
			{
				if (_ShowLocation!=value)
				{
					_ShowLocation = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowLocation"/> property.
		/// </summary>
		protected bool _EnableShowLocation = true;

		/// <summary>
		/// Gets or sets the EnableShowLocation.
		/// </summary>
		/// <value>The EnableShowLocation.</value>
		public bool EnableShowLocation
		{
			get { return _EnableShowLocation; }
			set
			{
				if (_EnableShowLocation!=value)
				{
					_EnableShowLocation = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowSublocation"/> property.
		/// </summary>
		protected bool _ShowSublocation = true;

		/// <summary>
		/// Gets or sets the ShowSublocation.
		/// </summary>
		/// <value>The ShowSublocation.</value>
		public bool ShowSublocation
		{
			get { return _ShowSublocation; }
			set
			{
				if (_ShowSublocation!=value)
				{
					_ShowSublocation = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowSublocation"/> property.
		/// </summary>
		protected bool _EnableShowSublocation = true;

		/// <summary>
		/// Gets or sets the EnableShowSublocation.
		/// </summary>
		/// <value>The EnableShowSublocation.</value>
		public bool EnableShowSublocation
		{
			get { return _EnableShowSublocation; }
			set
			{
				if (_EnableShowSublocation!=value)
				{
					_EnableShowSublocation = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowCountSheetNumber"/> property.
		/// </summary>
		protected bool _ShowCountSheetNumber = true;

		/// <summary>
		/// Gets or sets the ShowCountSheetNumber.
		/// </summary>
		/// <value>The ShowCountSheetNumber.</value>
		public bool ShowCountSheetNumber
		{
			get { return _ShowCountSheetNumber; }
			set
			{
				if (_ShowCountSheetNumber!=value)
				{
					_ShowCountSheetNumber = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowCountSheetNumber"/> property.
		/// </summary>
		protected bool _EnableShowCountSheetNumber = true;

		/// <summary>
		/// Gets or sets the EnableShowCountSheetNumber.
		/// </summary>
		/// <value>The EnableShowCountSheetNumber.</value>
		public bool EnableShowCountSheetNumber
		{
			get { return _EnableShowCountSheetNumber; }
			set
			{
				if (_EnableShowCountSheetNumber!=value)
				{
					_EnableShowCountSheetNumber = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowStatus"/> property.
		/// </summary>
		protected bool _ShowStatus = true;

		/// <summary>
		/// Gets or sets the ShowStatus.
		/// </summary>
		/// <value>The ShowStatus.</value>
		public bool ShowStatus
		{
			get { return _ShowStatus; }
			set
			{
				if (_ShowStatus!=value)
				{
					_ShowStatus = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowStatus"/> property.
		/// </summary>
		protected bool _EnableShowStatus = true;

		/// <summary>
		/// Gets or sets the EnableShowStatus.
		/// </summary>
		/// <value>The EnableShowStatus.</value>
		public bool EnableShowStatus
		{
			get { return _EnableShowStatus; }
			set
			{
				if (_EnableShowStatus!=value)
				{
					_EnableShowStatus = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowCountedBy"/> property.
		/// </summary>
		protected bool _ShowCountedBy = true;

		/// <summary>
		/// Gets or sets the ShowCountedBy.
		/// </summary>
		/// <value>The ShowCountedBy.</value>
		public bool ShowCountedBy
		{
			get { return _ShowCountedBy; }
			set
			{
				if (_ShowCountedBy!=value)
				{
					_ShowCountedBy = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowCountedBy"/> property.
		/// </summary>
		protected bool _EnableShowCountedBy = true;

		/// <summary>
		/// Gets or sets the EnableShowCountedBy.
		/// </summary>
		/// <value>The EnableShowCountedBy.</value>
		public bool EnableShowCountedBy
		{
			get { return _EnableShowCountedBy; }
			set
			{
				if (_EnableShowCountedBy!=value)
				{
					_EnableShowCountedBy = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowCompletedDate"/> property.
		/// </summary>
		protected bool _ShowCompletedDate = true;

		/// <summary>
		/// Gets or sets the ShowCompletedDate.
		/// </summary>
		/// <value>The ShowCompletedDate.</value>
		public bool ShowCompletedDate
		{
			get { return _ShowCompletedDate; }
			set
			{
				if (_ShowCompletedDate!=value)
				{
					_ShowCompletedDate = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowCompletedDate"/> property.
		/// </summary>
		protected bool _EnableShowCompletedDate = true;

		/// <summary>
		/// Gets or sets the EnableShowCompletedDate.
		/// </summary>
		/// <value>The EnableShowCompletedDate.</value>
		public bool EnableShowCompletedDate
		{
			get { return _EnableShowCompletedDate; }
			set
			{
				if (_EnableShowCompletedDate!=value)
				{
					_EnableShowCompletedDate = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowStartedDate"/> property.
		/// </summary>
		protected bool _ShowStartedDate = true;

		/// <summary>
		/// Gets or sets the ShowStartedDate.
		/// </summary>
		/// <value>The ShowStartedDate.</value>
		public bool ShowStartedDate
		{
			get { return _ShowStartedDate; }
			set
			{
				if (_ShowStartedDate!=value)
				{
					_ShowStartedDate = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowStartedDate"/> property.
		/// </summary>
		protected bool _EnableShowStartedDate = true;

		/// <summary>
		/// Gets or sets the EnableShowStartedDate.
		/// </summary>
		/// <value>The EnableShowStartedDate.</value>
		public bool EnableShowStartedDate
		{
			get { return _EnableShowStartedDate; }
			set
			{
				if (_EnableShowStartedDate!=value)
				{
					_EnableShowStartedDate = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowSnapshotQty"/> property.
		/// </summary>
		protected bool _ShowSnapshotQty = true;

		/// <summary>
		/// Gets or sets the ShowSnapshotQty.
		/// </summary>
		/// <value>The ShowSnapshotQty.</value>
		public bool ShowSnapshotQty
		{
			get { return _ShowSnapshotQty; }
			set
			{
				if (_ShowSnapshotQty!=value)
				{
					_ShowSnapshotQty = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowSnapshotQty"/> property.
		/// </summary>
		protected bool _EnableShowSnapshotQty = true;

		/// <summary>
		/// Gets or sets the EnableShowSnapshotQty.
		/// </summary>
		/// <value>The EnableShowSnapshotQty.</value>
		public bool EnableShowSnapshotQty
		{
			get { return _EnableShowSnapshotQty; }
			set
			{
				if (_EnableShowSnapshotQty!=value)
				{
					_EnableShowSnapshotQty = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowCountedQty"/> property.
		/// </summary>
		protected bool _ShowCountedQty = true;

		/// <summary>
		/// Gets or sets the ShowCountedQty.
		/// </summary>
		/// <value>The ShowCountedQty.</value>
		public bool ShowCountedQty
		{
			get { return _ShowCountedQty; }
			set
			{
				if (_ShowCountedQty!=value)
				{
					_ShowCountedQty = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowCountedQty"/> property.
		/// </summary>
		protected bool _EnableShowCountedQty = true;

		/// <summary>
		/// Gets or sets the EnableShowCountedQty.
		/// </summary>
		/// <value>The EnableShowCountedQty.</value>
		public bool EnableShowCountedQty
		{
			get { return _EnableShowCountedQty; }
			set
			{
				if (_EnableShowCountedQty!=value)
				{
					_EnableShowCountedQty = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowAdjustment"/> property.
		/// </summary>
		protected bool _ShowAdjustment = true;

		/// <summary>
		/// Gets or sets the ShowAdjustment.
		/// </summary>
		/// <value>The ShowAdjustment.</value>
		public bool ShowAdjustment
		{
			get { return _ShowAdjustment; }
			set
			{
				if (_ShowAdjustment!=value)
				{
					_ShowAdjustment = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowAdjustment"/> property.
		/// </summary>
		protected bool _EnableShowAdjustment = true;

		/// <summary>
		/// Gets or sets the EnableShowAdjustment.
		/// </summary>
		/// <value>The EnableShowAdjustment.</value>
		public bool EnableShowAdjustment
		{
			get { return _EnableShowAdjustment; }
			set
			{
				if (_EnableShowAdjustment!=value)
				{
					_EnableShowAdjustment = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowProductCustom1"/> property.
		/// </summary>
		protected bool _ShowProductCustom1 = true;

		/// <summary>
		/// Gets or sets the ShowProductCustom1.
		/// </summary>
		/// <value>The ShowProductCustom1.</value>
		public bool ShowProductCustom1
		{
			get { return _ShowProductCustom1; }
			set
			{
				if (_ShowProductCustom1!=value)
				{
					_ShowProductCustom1 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowProductCustom1"/> property.
		/// </summary>
		protected bool _EnableShowProductCustom1 = true;

		/// <summary>
		/// Gets or sets the EnableShowProductCustom1.
		/// </summary>
		/// <value>The EnableShowProductCustom1.</value>
		public bool EnableShowProductCustom1
		{
			get { return _EnableShowProductCustom1; }
			set
			{
				if (_EnableShowProductCustom1!=value)
				{
					_EnableShowProductCustom1 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowProductCustom2"/> property.
		/// </summary>
		protected bool _ShowProductCustom2 = true;

		/// <summary>
		/// Gets or sets the ShowProductCustom2.
		/// </summary>
		/// <value>The ShowProductCustom2.</value>
		public bool ShowProductCustom2
		{
			get { return _ShowProductCustom2; }
			set
			{
				if (_ShowProductCustom2!=value)
				{
					_ShowProductCustom2 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowProductCustom2"/> property.
		/// </summary>
		protected bool _EnableShowProductCustom2 = true;

		/// <summary>
		/// Gets or sets the EnableShowProductCustom2.
		/// </summary>
		/// <value>The EnableShowProductCustom2.</value>
		public bool EnableShowProductCustom2
		{
			get { return _EnableShowProductCustom2; }
			set
			{
				if (_EnableShowProductCustom2!=value)
				{
					_EnableShowProductCustom2 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowProductCustom3"/> property.
		/// </summary>
		protected bool _ShowProductCustom3 = true;

		/// <summary>
		/// Gets or sets the ShowProductCustom3.
		/// </summary>
		/// <value>The ShowProductCustom3.</value>
		public bool ShowProductCustom3
		{
			get { return _ShowProductCustom3; }
			set
			{
				if (_ShowProductCustom3!=value)
				{
					_ShowProductCustom3 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowProductCustom3"/> property.
		/// </summary>
		protected bool _EnableShowProductCustom3 = true;

		/// <summary>
		/// Gets or sets the EnableShowProductCustom3.
		/// </summary>
		/// <value>The EnableShowProductCustom3.</value>
		public bool EnableShowProductCustom3
		{
			get { return _EnableShowProductCustom3; }
			set
			{
				if (_EnableShowProductCustom3!=value)
				{
					_EnableShowProductCustom3 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowProductCustom4"/> property.
		/// </summary>
		protected bool _ShowProductCustom4 = true;

		/// <summary>
		/// Gets or sets the ShowProductCustom4.
		/// </summary>
		/// <value>The ShowProductCustom4.</value>
		public bool ShowProductCustom4
		{
			get { return _ShowProductCustom4; }
			set
			{
				if (_ShowProductCustom4!=value)
				{
					_ShowProductCustom4 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowProductCustom4"/> property.
		/// </summary>
		protected bool _EnableShowProductCustom4 = true;

		/// <summary>
		/// Gets or sets the EnableShowProductCustom4.
		/// </summary>
		/// <value>The EnableShowProductCustom4.</value>
		public bool EnableShowProductCustom4
		{
			get { return _EnableShowProductCustom4; }
			set
			{
				if (_EnableShowProductCustom4!=value)
				{
					_EnableShowProductCustom4 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowProductCustom5"/> property.
		/// </summary>
		protected bool _ShowProductCustom5 = true;

		/// <summary>
		/// Gets or sets the ShowProductCustom5.
		/// </summary>
		/// <value>The ShowProductCustom5.</value>
		public bool ShowProductCustom5
		{
			get { return _ShowProductCustom5; }
			set
			{
				if (_ShowProductCustom5!=value)
				{
					_ShowProductCustom5 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowProductCustom5"/> property.
		/// </summary>
		protected bool _EnableShowProductCustom5 = true;

		/// <summary>
		/// Gets or sets the EnableShowProductCustom5.
		/// </summary>
		/// <value>The EnableShowProductCustom5.</value>
		public bool EnableShowProductCustom5
		{
			get { return _EnableShowProductCustom5; }
			set
			{
				if (_EnableShowProductCustom5!=value)
				{
					_EnableShowProductCustom5 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowProductCustom6"/> property.
		/// </summary>
		protected bool _ShowProductCustom6 = true;

		/// <summary>
		/// Gets or sets the ShowProductCustom6.
		/// </summary>
		/// <value>The ShowProductCustom6.</value>
		public bool ShowProductCustom6
		{
			get { return _ShowProductCustom6; }
			set
			{
				if (_ShowProductCustom6!=value)
				{
					_ShowProductCustom6 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowProductCustom6"/> property.
		/// </summary>
		protected bool _EnableShowProductCustom6 = true;

		/// <summary>
		/// Gets or sets the EnableShowProductCustom6.
		/// </summary>
		/// <value>The EnableShowProductCustom6.</value>
		public bool EnableShowProductCustom6
		{
			get { return _EnableShowProductCustom6; }
			set
			{
				if (_EnableShowProductCustom6!=value)
				{
					_EnableShowProductCustom6 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowProductCustom7"/> property.
		/// </summary>
		protected bool _ShowProductCustom7 = true;

		/// <summary>
		/// Gets or sets the ShowProductCustom7.
		/// </summary>
		/// <value>The ShowProductCustom7.</value>
		public bool ShowProductCustom7
		{
			get { return _ShowProductCustom7; }
			set
			{
				if (_ShowProductCustom7!=value)
				{
					_ShowProductCustom7 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowProductCustom7"/> property.
		/// </summary>
		protected bool _EnableShowProductCustom7 = true;

		/// <summary>
		/// Gets or sets the EnableShowProductCustom7.
		/// </summary>
		/// <value>The EnableShowProductCustom7.</value>
		public bool EnableShowProductCustom7
		{
			get { return _EnableShowProductCustom7; }
			set
			{
				if (_EnableShowProductCustom7!=value)
				{
					_EnableShowProductCustom7 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowProductCustom8"/> property.
		/// </summary>
		protected bool _ShowProductCustom8 = true;

		/// <summary>
		/// Gets or sets the ShowProductCustom8.
		/// </summary>
		/// <value>The ShowProductCustom8.</value>
		public bool ShowProductCustom8
		{
			get { return _ShowProductCustom8; }
			set
			{
				if (_ShowProductCustom8!=value)
				{
					_ShowProductCustom8 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowProductCustom8"/> property.
		/// </summary>
		protected bool _EnableShowProductCustom8 = true;

		/// <summary>
		/// Gets or sets the EnableShowProductCustom8.
		/// </summary>
		/// <value>The EnableShowProductCustom8.</value>
		public bool EnableShowProductCustom8
		{
			get { return _EnableShowProductCustom8; }
			set
			{
				if (_EnableShowProductCustom8!=value)
				{
					_EnableShowProductCustom8 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowProductCustom9"/> property.
		/// </summary>
		protected bool _ShowProductCustom9 = true;

		/// <summary>
		/// Gets or sets the ShowProductCustom9.
		/// </summary>
		/// <value>The ShowProductCustom9.</value>
		public bool ShowProductCustom9
		{
			get { return _ShowProductCustom9; }
			set
			{
				if (_ShowProductCustom9!=value)
				{
					_ShowProductCustom9 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowProductCustom9"/> property.
		/// </summary>
		protected bool _EnableShowProductCustom9 = true;

		/// <summary>
		/// Gets or sets the EnableShowProductCustom9.
		/// </summary>
		/// <value>The EnableShowProductCustom9.</value>
		public bool EnableShowProductCustom9
		{
			get { return _EnableShowProductCustom9; }
			set
			{
				if (_EnableShowProductCustom9!=value)
				{
					_EnableShowProductCustom9 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowProductCustom10"/> property.
		/// </summary>
		protected bool _ShowProductCustom10 = true;

		/// <summary>
		/// Gets or sets the ShowProductCustom10.
		/// </summary>
		/// <value>The ShowProductCustom10.</value>
		public bool ShowProductCustom10
		{
			get { return _ShowProductCustom10; }
			set
			{
				if (_ShowProductCustom10!=value)
				{
					_ShowProductCustom10 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowProductCustom10"/> property.
		/// </summary>
		protected bool _EnableShowProductCustom10 = true;

		/// <summary>
		/// Gets or sets the EnableShowProductCustom10.
		/// </summary>
		/// <value>The EnableShowProductCustom10.</value>
		public bool EnableShowProductCustom10
		{
			get { return _EnableShowProductCustom10; }
			set
			{
				if (_EnableShowProductCustom10!=value)
				{
					_EnableShowProductCustom10 = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="ShowCuHAdjustmentLoss"/> property.
		/// </summary>
		protected bool _ShowCuHAdjustmentLoss = true;

		/// <summary>
		/// Gets or sets the ShowCuHAdjustmentLoss.
		/// </summary>
		/// <value>The ShowCuHAdjustmentLoss.</value>
		public bool ShowCuHAdjustmentLoss
		{
			get { return _ShowCuHAdjustmentLoss; }
			set
			{
				if (_ShowCuHAdjustmentLoss!=value)
				{
					_ShowCuHAdjustmentLoss = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Maintains metadata about <see cref="EnableShowCuHAdjustmentLoss"/> property.
		/// </summary>
		protected bool _EnableShowCuHAdjustmentLoss = true;

		/// <summary>
		/// Gets or sets the EnableShowCuHAdjustmentLoss.
		/// </summary>
		/// <value>The EnableShowCuHAdjustmentLoss.</value>
		public bool EnableShowCuHAdjustmentLoss
		{
			get { return _EnableShowCuHAdjustmentLoss; }
			set
			{
				if (_EnableShowCuHAdjustmentLoss!=value)
				{
					_EnableShowCuHAdjustmentLoss = value;
					PropertyHasChanged();
				}
			}
		}
		
		/// <summary>
		/// Sets the ShowItemNameDescription, ShowCategoryOrder, ShowLocation, etc
		/// properties of this object from the given list of selected column numbers.
		/// </summary>
		public void UpdateShownColumns(List<int> selectedColumns)
		{
			// Column numbers 1 to 23 map to the Show properties in this fixed order. The same
			// numbering is used in GetShownColumns, so both methods must change together. Each
			// flag becomes false when its number is absent, so an empty list hides every column. A
			// null list throws on the first Contains call.
			this.ShowItemNameDescription = selectedColumns.Contains(1);
			this.ShowCategoryOrder = selectedColumns.Contains(2);
			this.ShowLocation = selectedColumns.Contains(3);
			this.ShowSublocation = selectedColumns.Contains(4);
			this.ShowCountSheetNumber = selectedColumns.Contains(5);
			this.ShowStatus = selectedColumns.Contains(6);
			this.ShowCountedBy = selectedColumns.Contains(7);
			this.ShowCompletedDate = selectedColumns.Contains(8);
			this.ShowStartedDate = selectedColumns.Contains(9);
			this.ShowSnapshotQty = selectedColumns.Contains(10);
			this.ShowCountedQty = selectedColumns.Contains(11);
			this.ShowAdjustment = selectedColumns.Contains(12);
			this.ShowProductCustom1 = selectedColumns.Contains(13);
			this.ShowProductCustom2 = selectedColumns.Contains(14);
			this.ShowProductCustom3 = selectedColumns.Contains(15);
			this.ShowProductCustom4 = selectedColumns.Contains(16);
			this.ShowProductCustom5 = selectedColumns.Contains(17);
			this.ShowProductCustom6 = selectedColumns.Contains(18);
			this.ShowProductCustom7 = selectedColumns.Contains(19);
			this.ShowProductCustom8 = selectedColumns.Contains(20);
			this.ShowProductCustom9 = selectedColumns.Contains(21);
			this.ShowProductCustom10 = selectedColumns.Contains(22);
			this.ShowCuHAdjustmentLoss = selectedColumns.Contains(23);
		}
		
		/// <summary>
		/// Returns a list of the column numbers whose ShowItemNameDescription, ShowCategoryOrder,
		/// ShowLocation, ... properties are set on this object. The returned list is
		/// created anew every time this method is called.
		/// </summary>
		public List<int> GetShownColumns()
		{
			// The numbers are added in ascending order, for example [1, 3, 5] when only
			// ShowItemNameDescription, ShowLocation and ShowCountSheetNumber are on. Passing the
			// result to UpdateShownColumns gives back the same flags.
			List<int> shownColumns = new List<int>();
			if (this.ShowItemNameDescription)
				shownColumns.Add(1);
			if (this.ShowCategoryOrder)
				shownColumns.Add(2);
			if (this.ShowLocation)
				shownColumns.Add(3);
			if (this.ShowSublocation)
				shownColumns.Add(4);
			if (this.ShowCountSheetNumber)
				shownColumns.Add(5);
			if (this.ShowStatus)
				shownColumns.Add(6);
			if (this.ShowCountedBy)
				shownColumns.Add(7);
			if (this.ShowCompletedDate)
				shownColumns.Add(8);
			if (this.ShowStartedDate)
				shownColumns.Add(9);
			if (this.ShowSnapshotQty)
				shownColumns.Add(10);
			if (this.ShowCountedQty)
				shownColumns.Add(11);
			if (this.ShowAdjustment)
				shownColumns.Add(12);
			if (this.ShowProductCustom1)
				shownColumns.Add(13);
			if (this.ShowProductCustom2)
				shownColumns.Add(14);
			if (this.ShowProductCustom3)
				shownColumns.Add(15);
			if (this.ShowProductCustom4)
				shownColumns.Add(16);
			if (this.ShowProductCustom5)
				shownColumns.Add(17);
			if (this.ShowProductCustom6)
				shownColumns.Add(18);
			if (this.ShowProductCustom7)
				shownColumns.Add(19);
			if (this.ShowProductCustom8)
				shownColumns.Add(20);
			if (this.ShowProductCustom9)
				shownColumns.Add(21);
			if (this.ShowProductCustom10)
				shownColumns.Add(22);
			if (this.ShowCuHAdjustmentLoss)
				shownColumns.Add(23);
			return shownColumns;
		}
		
		#endregion

		#region IReportParam Members

		public virtual List<string> GetFilterByOptions()
		{
			// These strings are the names of the filter properties of this class and must stay in
			// step with them.
			return new List<string>{"FilterByCategoryId", "FilterByProdId", "FilterByProductCustom1", "FilterByProductCustom2", "FilterByProductCustom3", "FilterByProductCustom4", "FilterByProductCustom5", "FilterByProductCustom6", "FilterByProductCustom7", "FilterByProductCustom8", "FilterByProductCustom9", "FilterByProductCustom10", "FilterByCsStatus", "FilterByCsStartedDate", "FilterByCsCompletedDate", "FilterByCsCountedBy" };
		}
		public virtual List<string> GetDefaultFilterByOptions()
		{
			// By default no filter is preselected, and the list returned is empty.
			List<string> temp = new List<string>();
			return temp;
		}
		public virtual void UpdateReportSettings(SavedReportSettings s)
		{
			s.Name = this.ReportTitle;
			s.Description = this.ReportDescription;
			s.IsManualDescription = this.IsManualDescription;
			s.SoftwareVersion = InFlowConstants.SoftwareVersion;
			// This string must equal the one checked in UpdateFromSavedReportSettings. Otherwise
			// the saved settings can no longer be loaded.
			s.ReportType = "CountSheets";
			s.IsAutoSave = this.IsAutoSave;
			s.IsLandscape = this.IsLandscape;
			s.ShowFullOptions = this.ShowFullOptions;
			// The filters, columns, grouping and sorting go into Data as XML. The name,
			// description and flags are copied to their own fields above.
			s.Data = this.ToXml();
		}

		public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
		{
			// Refuses settings saved for another report type, before any field of this object is
			// touched.
			if (s.ReportType != "CountSheets")
				throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");
			// The metadata is copied before the stored XML is applied. Any value the XML also
			// carries is therefore written again by the deserializer.
			this.UpdateMetadataFromSavedReportSettings(s);
			SavedReportSettingsDeserializer.FromXml(this, s.Data);
		}
		protected virtual void UpdateMetadataFromSavedReportSettings(SavedReportSettings s)
		{
			// These assignments write the fields directly rather than through the setters. That
			// avoids change notifications, and it keeps the description load from forcing
			// IsManualDescription to true.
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
		public virtual SavedReportSettings GetReportSettings()
		{
			// Builds a new, unsaved settings record that holds this object's current values.
			SavedReportSettings s = SavedReportSettings.NewSavedReportSettings();
			this.UpdateReportSettings(s);
			return s;
		}

		/// <summary>
		/// Maintains metadata about <see cref="ShownSearchCriteria"/> property.
		/// </summary>
		protected List<int> _ShownSearchCriteria = new List<int>();

		public List<int> ShownSearchCriteria
		{
			get { return _ShownSearchCriteria; }
			// This setter raises no change notification, and a null value is stored as given.
			set { _ShownSearchCriteria = value; }
		}

		/// <summary>
		/// Maintains metadata about <see cref="ShowFullOptions"/> property.
		/// </summary>
		protected bool _ShowFullOptions;

		public bool ShowFullOptions
		{
			get { return _ShowFullOptions; }
			// This setter raises no change notification. The value is stored in the settings
			// record's own field rather than in the XML.
			set { _ShowFullOptions = value; }
		}

		public virtual string ToXml()
		{
			using (MemoryStream memoryStream = new MemoryStream())
			{
				XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
				xmlTextWriter.WriteStartDocument();
				xmlTextWriter.WriteStartElement("SavedReportSettings");
				
				// Each element name is the key under which the value is stored. Renaming one means
				// settings saved earlier no longer carry that key under the new name.
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCategoryId, "FilterByCategoryId", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProdId, "FilterByProdId", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom1, "FilterByProductCustom1", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom2, "FilterByProductCustom2", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom3, "FilterByProductCustom3", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom4, "FilterByProductCustom4", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom5, "FilterByProductCustom5", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom6, "FilterByProductCustom6", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom7, "FilterByProductCustom7", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom8, "FilterByProductCustom8", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom9, "FilterByProductCustom9", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByProductCustom10, "FilterByProductCustom10", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCsStatus, "FilterByCsStatus", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCsStartedDate, "FilterByCsStartedDate", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCsCompletedDate, "FilterByCsCompletedDate", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.FilterByCsCountedBy, "FilterByCsCountedBy", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportTitle, "ReportTitle", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ReportDescription, "ReportDescription", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.IsManualDescription, "IsManualDescription", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.GroupBy, "GroupBy", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy1, "SortBy1", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy2, "SortBy2", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.SortBy3, "SortBy3", xmlTextWriter);
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowItemNameDescription, "ShowItemNameDescription", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCategoryOrder, "ShowCategoryOrder", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowLocation, "ShowLocation", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowSublocation, "ShowSublocation", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCountSheetNumber, "ShowCountSheetNumber", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowStatus, "ShowStatus", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCountedBy, "ShowCountedBy", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCompletedDate, "ShowCompletedDate", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowStartedDate, "ShowStartedDate", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowSnapshotQty, "ShowSnapshotQty", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCountedQty, "ShowCountedQty", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowAdjustment, "ShowAdjustment", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom1, "ShowProductCustom1", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom2, "ShowProductCustom2", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom3, "ShowProductCustom3", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom4, "ShowProductCustom4", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom5, "ShowProductCustom5", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom6, "ShowProductCustom6", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom7, "ShowProductCustom7", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom8, "ShowProductCustom8", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom9, "ShowProductCustom9", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowProductCustom10, "ShowProductCustom10", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShowCuHAdjustmentLoss, "ShowCuHAdjustmentLoss", xmlTextWriter); 
				SavedReportSettingsDeserializer.WriteXmlProperty(this.ShownSearchCriteria, "ShownSearchCriteria", xmlTextWriter);
				
				xmlTextWriter.WriteEndElement();
				xmlTextWriter.WriteEndDocument();
				// Flushes the writer so every buffered byte is in the stream before it is rewound
				// and read back.
				xmlTextWriter.Flush();
				// Rewinds the stream to the start, because writing left the position at the end.
				memoryStream.Position = 0;
				// The reader uses the same UTF-8 encoding the writer used, so the text reads back
				// unchanged. The result is the whole document as a string.
				using (StreamReader streamReader = new StreamReader(memoryStream, Encoding.UTF8))
				{
					return streamReader.ReadToEnd();
				}
			} 

		}

		#endregion

		#region Constructors

		protected virtual void AddPropertyChangedHandler()
		{
			// A null handler is skipped. The base implementation returns null, so no handler is
			// attached unless a subclass supplies one.
			PropertyChangedEventHandler handler = this.DoGetPropertyChangedEventHandler();
			if (handler != null)
				this.PropertyChanged += handler;
		}

		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}
		protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			// Deserialization does not run the constructor, so the handler the constructor would
			// attach is attached again here.
			this.AddPropertyChangedHandler();
		}
		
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

		/// <summary>
		/// The order matters here. Defaults are applied before the change handler is attached, so
		/// setting them does not invoke that handler. Rules are checked last, against the finished
		/// default state.
		/// </summary>
		protected GenReportCountSheetsParam() {
			SetStaticDefaultValues();
			AddPropertyChangedHandler();
			base.ValidationRules.CheckRules();
		}	
		
		public IReportParam CloneReportParam()
		{
			// The clone is made by the base class, and its result is cast to the report-param
			// interface.
			return (IReportParam)base.Clone();
		}
		
		public override ReportCountSheetsParam Save()
		{
			// Runs on this instance before the data portal call, so the last-modified user is
			// stamped on the object that gets sent. GenDoAfterSave runs on the returned object
			// instead, which the data portal may have replaced with a new instance.
			GenDoBeforeSave();
			try{
				ReportCountSheetsParam returnValue = base.Save();
				returnValue.GenDoAfterSave();
				return returnValue;
			} catch (Csla.Validation.ValidationException ex) {
				// Attaches the failing object to the exception so a caller can show its broken
				// rules. The bare throw then rethrows it with its stack trace intact.
				ex.Data["BusinessObject"]=this;
				throw;
			}
		}
		
		public IReportParam SaveReportParam()
		{
			// Unlike Save, this path skips GenDoBeforeSave and GenDoAfterSave. LastModUserId is
			// not restamped here, and the before/after hooks do not run.
			return (IReportParam)base.Save();
		}
		
		#endregion
		
		#region Public Gen Methods Called By Framework
		
		internal virtual void GenDoBeforeSave()
		{
			// Writes the field directly so stamping the user does not go through the setter's
			// change notification.
			this._LastModUserId = CurrentSession.LoggedInUserId;
			this.DoBeforeSave();
		}
		
		internal virtual void GenDoAfterSave()
		{
			this.DoAfterSave();
		}
		
		internal virtual void DoBeforeSave()
		{
		}
		
		internal virtual void DoAfterSave()
		{
		}
		
		#endregion
		
		#region Public Overridable Methods

		public virtual void UpdateDataAfterLoading()
		{
		}

		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			var returnValue = new List<BrokenRule>();
			returnValue.AddRange(this.BrokenRulesCollection);
			return returnValue;
		}
		
		#endregion

		#region Internal Overrideable Methods

		/// <summary>
		/// Should be used to add business rules that might later need to be removed. Do not override unless you have to, otherwise business rules are never removed.
		/// </summary>
		protected override void AddBusinessRules()
		{
		}
		
		protected virtual void SetStaticDefaultValues()
		{

			// Writes the field directly, so setting the default title raises no change
			// notification. The other defaults below go through their setters.
			this._ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.CountSheets);

			this.ShowItemNameDescription = true;

			// Several of these defaults differ from the field initializers, which are all true.
			// This method has the final say on the initial column set.
			this.ShowCategoryOrder = false;

			this.ShowLocation = true;

			this.ShowSublocation = true;

			this.ShowCountSheetNumber = true;

			this.ShowStatus = true;

			this.ShowCountedBy = false;

			this.ShowCompletedDate = false;

			this.ShowStartedDate = true;

			this.ShowSnapshotQty = true;

			this.ShowCountedQty = true;

			this.ShowAdjustment = true;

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

			this.ShowCuHAdjustmentLoss = true;

			// GroupBy 1 and SortBy1 1 are the starting grouping and primary sort. SortBy2 and
			// SortBy3 stay null.
			this.GroupBy = 1;

			this.SortBy1 = 1;

			this.IsAutoSave = true;

			this.IsLandscape = false;

			this.ShowFullOptions = false;

		}
		
		/// <summary>
		/// Returns the id value for the main key of this object. It is used by various places in the framework to generically access the value.
		/// </summary>
		/// <returns>The main key value</returns>
		protected override object GetIdValue()
		{
			// The key is the settings Id, which stays 0 until an insert assigns one.
			return _SavedReportSettingsId;
		}
		
		
		#endregion
		
		#region Factory Methods

		/// <summary>
		/// Initializes a new object with its default values and checks its rules.
		/// </summary>
		[RunLocal]
		protected override void DataPortal_Create()
		{
			// A new object gets only the overridable defaults here. The static defaults were
			// already applied in the constructor.
			this.DoSetDefaultValues();
			base.ValidationRules.CheckRules();
		}
		
		public virtual void DoSetDefaultValues()
		{
		}
		/// <summary>
		/// Loads a <see cref="ReportCountSheetsParam"/> object, based on given parameters.
		/// </summary>
		/// <param name="criteria">The criteria of the ReportCountSheetsParam to fetch.</param>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			
			try{
				this.DataPortal_FetchBody(criteria);
			} catch (Exception ex){
				// ServerReturnedException passes through unchanged, and SQL errors go through the
				// parser. Any other exception is wrapped in ServerReturnedException with the
				// original kept as the inner exception.
				if (ex is ServerReturnedException){
					throw;
				}else if (ex is SqlException){
					throw this.DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				}else{
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
			// Rules are checked only after a successful load. A failed load throws before reaching
			// this line.
			base.ValidationRules.CheckRules();
		}
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			
					// When the criteria already hold a settings record, it is used as is and no
					// read by id takes place.
					SavedReportSettings fetchedSavedReport = criteria.SavedReport;
					if (fetchedSavedReport == null)
					{
						// This path is taken only when no record was passed in, and it loads the
						// record by Id instead.
						fetchedSavedReport = SavedReportSettings.GetSavedReportSettings(criteria.Id);
					}
					this.UpdateFromSavedReportSettings(fetchedSavedReport);

		}


		/// <summary>
		/// The insert runs inside a transaction scope, so the nested save of the settings record
		/// joins that transaction.
		/// </summary>
		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Insert()
		{
			try{
				this.DataPortal_InsertBody();
			} catch (Exception ex){
				if (ex is ServerReturnedException){
					throw;
				}else if (ex is SqlException){
					throw this.DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				}else{
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}
		protected virtual void DataPortal_InsertBody()
		{
			// A new settings record is created and saved. Copying its metadata back then gives
			// this object the Id and modification details assigned by that save.
			SavedReportSettings savedReportSettings = this.GetReportSettings();
			savedReportSettings = savedReportSettings.Save();
			this.UpdateMetadataFromSavedReportSettings(savedReportSettings);
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
		{
			try{
				this.DataPortal_UpdateBody();
			} catch (Exception ex){
				// DataPortalException is also passed through unchanged here, unlike in the other
				// data portal methods.
				if (ex is ServerReturnedException || ex is DataPortalException){
					throw;
				}else if (ex is SqlException){
					throw this.DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				}else{
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}
		
		protected virtual void DataPortal_UpdateBody()
		{
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
					// The stored record is reloaded by Id and overwritten with the current values,
					// so this object's Id must refer to an existing record.
					SavedReportSettings savedReportSettings = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);
					this.UpdateReportSettings(savedReportSettings);
					savedReportSettings.Save();
					// Copies the saved record's modification details back onto this object.
					this.UpdateMetadataFromSavedReportSettings(savedReportSettings);
			}
		}


		[Transactional(TransactionalTypes.TransactionScope)]

		protected override void DataPortal_DeleteSelf()
		{
			// Deletion is always by the current Id, going through the same error translation as a
			// delete by criteria.
			DataPortal_Delete(new Criteria(_SavedReportSettingsId));
		}

		[Transactional(TransactionalTypes.TransactionScope)]
		protected virtual void DataPortal_Delete(Criteria criteria)
		{
			try{
				this.DataPortal_DeleteBody(criteria);
			} catch (Exception ex){
				if (ex is ServerReturnedException){
					throw;
				}else if (ex is SqlException){
					throw this.DataPortal_GetSqlErrorParser().ParseSqlException(ex as SqlException, this);
				}else{
					throw new ServerReturnedException(ex.Message, ex);
				}
			}
		}

		protected virtual void DataPortal_DeleteBody(Criteria criteria)
					{
						GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
					}
		
		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}
		
		#endregion

		#region Logging

		/// <summary>Used to log information, warnings, errors, etc.</summary>
		[NonSerialized]
		protected static readonly log4net.ILog log = 
			log4net.LogManager.GetLogger(typeof(ReportCountSheetsParam));

		#endregion

		#region Nested Criteria Class

		[Serializable()]
		protected class Criteria : Csla.CriteriaBase
		{
			protected int _id;
			public int Id
			{
				get { return _id; }
			}
			
			/// <summary>
			/// This constructor is for lookup by Id. The constructor below carries an
			/// already-loaded record, and then Id stays 0.
			/// </summary>
			public Criteria(int id) : base(typeof(ReportCountSheetsParam)){
				this._id = id;
			}
			
			protected SavedReportSettings _savedReport;
			public Criteria(SavedReportSettings s) : base(typeof(ReportCountSheetsParam))
			{
				this._savedReport=s;
			}
			public SavedReportSettings SavedReport
			{
				get { return _savedReport; }
			}
		}
		#endregion
	}
}
