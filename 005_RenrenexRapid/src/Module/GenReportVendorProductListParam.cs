using System;
using System.Collections.Generic;
using System.ComponentModel;
using log4net;
using Csla;
using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// GenReportVendorProductListParam (editable root business object).
	/// This is a generated <see cref="GenReportVendorProductListParam"/> business object.
	/// </summary>
	[Serializable]
    public class GenReportVendorProductListParam : RenrenexBusinessBase<ReportVendorProductListParam>, IReportParam
	{
        protected int _SavedReportSettingsId;
        protected byte[] _Timestamp = new byte[8];
        protected int _LastModUserId;
        protected SmartDate _LastModDttm;
        protected bool _IsAutoSave;
        protected bool _IsLandscape;
        protected bool _ShowFullOptions;

        [DataObjectField(true, true)]
        public virtual int SavedReportSettingsId
        {
            get
            {
                return _SavedReportSettingsId;
            }
        }

        public virtual byte[] Timestamp
        {
            get
            {
                return _Timestamp;
            }
        }

        public virtual int LastModUserId
        {
            get
            {
                return _LastModUserId;
            }
            set
            {
                if (!_LastModUserId.Equals(value))
                {
                    _LastModUserId = value;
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
                if (!_IsAutoSave.Equals(value))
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
                if (!_IsLandscape.Equals(value))
                {
                    _IsLandscape = value;
                    PropertyHasChanged("IsLandscape");
                }
            }
        }

		#region Constructors

		protected GenReportVendorProductListParam() 
        {
            SetStaticDefaultValues();
            AddPropertyChangedHandler();
			
			// show validation message immediately for default values
			// this is bug fix for CSLA 3.5
			// with version 3.5, default value is invalid if it is breaking _simple_ rule definied in AddBusinessRules()
			// due to the bug, error message shows only after field data is modfied.
            ValidationRules.CheckRules();
		}

		#endregion // Constructors
        
        // note (09/14/2012) - this was added to maintain compatibility with other Report Classes.
        public IReportParam CloneReportParam()
        {
            return this.Clone() as IReportParam;
        }

        public override ReportVendorProductListParam Save()
        {
            GenDoBeforeSave();

            try
            {
                ReportVendorProductListParam result = base.Save();
                result.GenDoAfterSave();
                return result;
            }
            catch (Csla.Validation.ValidationException e)
            {
                e.Data["BusinessObject"] = this;
                throw;
            }
        }

        // note (09/12/2012) - this was added to maintain compatibility with other Report Classes.
        //                     (important for the ReportPrinter infrastructure.)
        //                     it just utilizes the Save method
        public IReportParam SaveReportParam()
        {
            return this.Save();
        }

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
			// placeholder method - empty because we don't want to force implementation.
		}
		
		internal virtual void DoAfterSave()
		{
			// placeholder method - empty because we don't want to force implementation.
		}


		public virtual void UpdateDataAfterLoading()
		{
		}
		
		public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules()
		{
			List<Csla.Validation.BrokenRule> result = new List<Csla.Validation.BrokenRule>();
		
			result.AddRange(BrokenRulesCollection);
		
			return result;
		}

		#region Validation Rules
        protected override void AddBusinessRules()
        {
        }
		#endregion
	    
    	#region Authorization Rules

    	/// <summary>
    	/// Allows control over which properties the currently logged in
    	/// user can see and modify.
    	/// </summary>
    	protected override void AddAuthorizationRules()
    	{
    	}

    	#endregion
        
        #region InFlow Additions
        
		protected virtual void SetStaticDefaultValues()
		{
			_ReportTitle = EnumReports.GetEnumDisplay(EnumReports.Enum.VendorProductList);
			
			ShowItemNameDescription = true;
			
			ShowCategoryOrder = true;
			
			ShowVendorName = true;
			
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
			
			ShowVendorCustom1 = false;
			
			ShowVendorCustom2 = false;
			
			ShowVendorCustom3 = false;
			
			ShowVendorCustom4 = false;
			
			ShowVendorCustom5 = false;
			
			ShowVendorCustom6 = false;
			
			ShowVendorCustom7 = false;
			
			ShowVendorCustom8 = false;
			
			ShowVendorCustom9 = false;
			
			ShowVendorCustom10 = false;
			
			ShowVendorItemCode = true;
			
			ShowCuFVendorProductPrice = true;
			
			ShowCuHVendorProductPrice = false;
			
			ShowCuHUnitPrice = false;
			
			ShowCuFUnitPrice = false;
			
			ShowCuHUnitProfit = false;
			
			
			GroupBy = (int?) GenReportVendorProductListInfo.GroupBy.Category ?? 0;
			
			SortBy1 = (int?)GenReportVendorProductListInfo.ReportColumns.CategoryOrder;
			
			SortBy2 = (int?)GenReportVendorProductListInfo.ReportColumns.ItemNameDescription;
			
			IsAutoSave = true;
			
			IsLandscape = false;
			
			ShowFullOptions = false;
		}
		
        #region Copied Implementations
        protected override object GetIdValue()
        {
            return _SavedReportSettingsId;
        }

        protected bool _ShowItemNameDescription = true;
        protected bool _EnableShowItemNameDescription = true;
        protected bool _ShowCategoryOrder = true;
        protected bool _EnableShowCategoryOrder = true;
        protected bool _ShowVendorName = true;
        protected bool _EnableShowVendorName = true;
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
        protected bool _ShowVendorItemCode = true;
        protected bool _EnableShowVendorItemCode = true;
        protected bool _ShowCuFVendorProductPrice = true;
        protected bool _EnableShowCuFVendorProductPrice = true;
        protected bool _ShowCuHVendorProductPrice = true;
        protected bool _EnableShowCuHVendorProductPrice = true;
        protected bool _ShowCuHUnitPrice = true;
        protected bool _EnableShowCuHUnitPrice = true;
        protected bool _ShowCuFUnitPrice = true;
        protected bool _EnableShowCuFUnitPrice = true;
        protected bool _ShowCuHUnitProfit = true;
        protected bool _EnableShowCuHUnitProfit = true;

        public bool ShowItemNameDescription
        {
            get
            {
                return _ShowItemNameDescription;
            }
            set
            {
                if (!_ShowItemNameDescription.Equals(value))
                {
                    _ShowItemNameDescription = value;
                    PropertyHasChanged("ShowItemNameDescription");
                }
            }
        }

        public bool EnableShowItemNameDescription
        {
            get
            {
                return _EnableShowItemNameDescription;
            }
            set
            {
                if (!_EnableShowItemNameDescription.Equals(value))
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
                if (!_ShowCategoryOrder.Equals(value))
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
                if (!_EnableShowCategoryOrder.Equals(value))
                {
                    _EnableShowCategoryOrder = value;
                    PropertyHasChanged("EnableShowCategoryOrder");
                }
            }
        }

        public bool ShowVendorName
        {
            get
            {
                return _ShowVendorName;
            }
            set
            {
                if (!_ShowVendorName.Equals(value))
                {
                    _ShowVendorName = value;
                    PropertyHasChanged("ShowVendorName");
                }
            }
        }

        public bool EnableShowVendorName
        {
            get
            {
                return _EnableShowVendorName;
            }
            set
            {
                if (!_EnableShowVendorName.Equals(value))
                {
                    _EnableShowVendorName = value;
                    PropertyHasChanged("EnableShowVendorName");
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
                if (!_ShowProductCustom1.Equals(value))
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
                if (!_EnableShowProductCustom1.Equals(value))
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
                if (!_ShowProductCustom2.Equals(value))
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
                if (!_EnableShowProductCustom2.Equals(value))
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
                if (!_ShowProductCustom3.Equals(value))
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
                if (!_EnableShowProductCustom3.Equals(value))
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
                if (!_ShowProductCustom4.Equals(value))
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
                if (!_EnableShowProductCustom4.Equals(value))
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
                if (!_ShowProductCustom5.Equals(value))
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
                if (!_EnableShowProductCustom5.Equals(value))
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
                if (!_ShowProductCustom6.Equals(value))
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
                if (!_EnableShowProductCustom6.Equals(value))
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
                if (!_ShowProductCustom7.Equals(value))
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
                if (!_EnableShowProductCustom7.Equals(value))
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
                if (!_ShowProductCustom8.Equals(value))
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
                if (!_EnableShowProductCustom8.Equals(value))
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
                if (!_ShowProductCustom9.Equals(value))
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
                if (!_EnableShowProductCustom9.Equals(value))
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
                if (!_ShowProductCustom10.Equals(value))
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
                if (!_EnableShowProductCustom10.Equals(value))
                {
                    _EnableShowProductCustom10 = value;
                    PropertyHasChanged("EnableShowProductCustom10");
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
                if (!_ShowVendorCustom1.Equals(value))
                {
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
                if (!_EnableShowVendorCustom1.Equals(value))
                {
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
                if (!_ShowVendorCustom2.Equals(value))
                {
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
                if (!_EnableShowVendorCustom2.Equals(value))
                {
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
                if (!_ShowVendorCustom3.Equals(value))
                {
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
                if (!_EnableShowVendorCustom3.Equals(value))
                {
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
                if (!_ShowVendorCustom4.Equals(value))
                {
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
                if (!_EnableShowVendorCustom4.Equals(value))
                {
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
                if (!_ShowVendorCustom5.Equals(value))
                {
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
                if (!_EnableShowVendorCustom5.Equals(value))
                {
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
                if (!_ShowVendorCustom6.Equals(value))
                {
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
                if (!_EnableShowVendorCustom6.Equals(value))
                {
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
                if (!_ShowVendorCustom7.Equals(value))
                {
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
                if (!_EnableShowVendorCustom7.Equals(value))
                {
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
                if (!_ShowVendorCustom8.Equals(value))
                {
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
                if (!_EnableShowVendorCustom8.Equals(value))
                {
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
                if (!_ShowVendorCustom9.Equals(value))
                {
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
                if (!_EnableShowVendorCustom9.Equals(value))
                {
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
                if (!_ShowVendorCustom10.Equals(value))
                {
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
                if (!_EnableShowVendorCustom10.Equals(value))
                {
                    _EnableShowVendorCustom10 = value;
                    PropertyHasChanged("EnableShowVendorCustom10");
                }
            }
        }

        public bool ShowVendorItemCode
        {
            get
            {
                return _ShowVendorItemCode;
            }
            set
            {
                if (!_ShowVendorItemCode.Equals(value))
                {
                    _ShowVendorItemCode = value;
                    PropertyHasChanged("ShowVendorItemCode");
                }
            }
        }

        public bool EnableShowVendorItemCode
        {
            get
            {
                return _EnableShowVendorItemCode;
            }
            set
            {
                if (!_EnableShowVendorItemCode.Equals(value))
                {
                    _EnableShowVendorItemCode = value;
                    PropertyHasChanged("EnableShowVendorItemCode");
                }
            }
        }

        public bool ShowCuFVendorProductPrice
        {
            get
            {
                return _ShowCuFVendorProductPrice;
            }
            set
            {
                if (!_ShowCuFVendorProductPrice.Equals(value))
                {
                    _ShowCuFVendorProductPrice = value;
                    PropertyHasChanged("ShowCuFVendorProductPrice");
                }
            }
        }

        public bool EnableShowCuFVendorProductPrice
        {
            get
            {
                return _EnableShowCuFVendorProductPrice;
            }
            set
            {
                if (!_EnableShowCuFVendorProductPrice.Equals(value))
                {
                    _EnableShowCuFVendorProductPrice = value;
                    PropertyHasChanged("EnableShowCuFVendorProductPrice");
                }
            }
        }

        public bool ShowCuHVendorProductPrice
        {
            get
            {
                return _ShowCuHVendorProductPrice;
            }
            set
            {
                if (!_ShowCuHVendorProductPrice.Equals(value))
                {
                    _ShowCuHVendorProductPrice = value;
                    PropertyHasChanged("ShowCuHVendorProductPrice");
                }
            }
        }

        public bool EnableShowCuHVendorProductPrice
        {
            get
            {
                return _EnableShowCuHVendorProductPrice;
            }
            set
            {
                if (!_EnableShowCuHVendorProductPrice.Equals(value))
                {
                    _EnableShowCuHVendorProductPrice = value;
                    PropertyHasChanged("EnableShowCuHVendorProductPrice");
                }
            }
        }

        public bool ShowCuHUnitPrice
        {
            get
            {
                return _ShowCuHUnitPrice;
            }
            set
            {
                if (!_ShowCuHUnitPrice.Equals(value))
                {
                    _ShowCuHUnitPrice = value;
                    PropertyHasChanged("ShowCuHUnitPrice");
                }
            }
        }

        public bool EnableShowCuHUnitPrice
        {
            get
            {
                return _EnableShowCuHUnitPrice;
            }
            set
            {
                if (!_EnableShowCuHUnitPrice.Equals(value))
                {
                    _EnableShowCuHUnitPrice = value;
                    PropertyHasChanged("EnableShowCuHUnitPrice");
                }
            }
        }

        public bool ShowCuFUnitPrice
        {
            get
            {
                return _ShowCuFUnitPrice;
            }
            set
            {
                if (!_ShowCuFUnitPrice.Equals(value))
                {
                    _ShowCuFUnitPrice = value;
                    PropertyHasChanged("ShowCuFUnitPrice");
                }
            }
        }

        public bool EnableShowCuFUnitPrice
        {
            get
            {
                return _EnableShowCuFUnitPrice;
            }
            set
            {
                if (!_EnableShowCuFUnitPrice.Equals(value))
                {
                    _EnableShowCuFUnitPrice = value;
                    PropertyHasChanged("EnableShowCuFUnitPrice");
                }
            }
        }

        public bool ShowCuHUnitProfit
        {
            get
            {
                return _ShowCuHUnitProfit;
            }
            set
            {
                if (!_ShowCuHUnitProfit.Equals(value))
                {
                    _ShowCuHUnitProfit = value;
                    PropertyHasChanged("ShowCuHUnitProfit");
                }
            }
        }

        public bool EnableShowCuHUnitProfit
        {
            get
            {
                return _EnableShowCuHUnitProfit;
            }
            set
            {
                if (!_EnableShowCuHUnitProfit.Equals(value))
                {
                    _EnableShowCuHUnitProfit = value;
                    PropertyHasChanged("EnableShowCuHUnitProfit");
                }
            }
        }

        public void UpdateShownColumns(List<int> selectedColumns)
        {
            ShowItemNameDescription = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.ItemNameDescription);

            ShowCategoryOrder = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.CategoryOrder);

            ShowVendorName = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.VendorName);

            ShowProductCustom1 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom1);

            ShowProductCustom2 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom2);

            ShowProductCustom3 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom3);

            ShowProductCustom4 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom4);

            ShowProductCustom5 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom5);

            ShowProductCustom6 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom6);

            ShowProductCustom7 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom7);

            ShowProductCustom8 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom8);

            ShowProductCustom9 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom9);

            ShowProductCustom10 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom10);

            ShowVendorCustom1 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom1);

            ShowVendorCustom2 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom2);

            ShowVendorCustom3 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom3);

            ShowVendorCustom4 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom4);

            ShowVendorCustom5 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom5);

            ShowVendorCustom6 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom6);

            ShowVendorCustom7 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom7);

            ShowVendorCustom8 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom8);

            ShowVendorCustom9 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom9);

            ShowVendorCustom10 = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom10);

            ShowVendorItemCode = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.VendorItemCode);

            ShowCuFVendorProductPrice = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.CuFVendorProductPrice);

            ShowCuHVendorProductPrice = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.CuHVendorProductPrice);

            ShowCuHUnitPrice = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.CuHUnitPrice);

            ShowCuFUnitPrice = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.CuFUnitPrice);

            ShowCuHUnitProfit = selectedColumns.Contains((int)GenReportVendorProductListInfo.ReportColumns.CuHUnitProfit);
        }

        public List<int> GetShownColumns()
        {
            List<int> selectedColumns = new List<int>();

            if (ShowItemNameDescription)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.ItemNameDescription);
            }

            if(ShowCategoryOrder)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.CategoryOrder);
            }

            if(ShowVendorName)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.VendorName);
            }

            if(ShowProductCustom1)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom1);
            }

            if(ShowProductCustom2)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom2);
            }

            if(ShowProductCustom3)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom3);
            }

            if(ShowProductCustom4)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom4);
            }

            if(ShowProductCustom5)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom5);
            }

            if(ShowProductCustom6)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom6);
            }

            if(ShowProductCustom7)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom7);
            }

            if(ShowProductCustom8)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom8);
            }

            if (ShowProductCustom9)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom9);
            }

            if (ShowProductCustom10)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.ProductCustom10);
            }

            if(ShowVendorCustom1)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom1);
            }

            if(ShowVendorCustom2)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom2);
            }

            if(ShowVendorCustom3)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom3);
            }

            if(ShowVendorCustom4)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom4);
            }

            if(ShowVendorCustom5)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom5);
            }

            if(ShowVendorCustom6)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom6);
            }

            if(ShowVendorCustom7)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom7);
            }

            if(ShowVendorCustom8)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom8);
            }

            if (ShowVendorCustom9)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom9);
            }

            if (ShowVendorCustom10)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.VendorCustom10);
            }

            if(ShowVendorItemCode)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.VendorItemCode);
            }

            if(ShowCuFVendorProductPrice)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.CuFVendorProductPrice);
            }

            if(ShowCuHVendorProductPrice)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.CuHVendorProductPrice);
            }

            if(ShowCuHUnitPrice)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.CuHUnitPrice);
            }

            if(ShowCuFUnitPrice)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.CuFUnitPrice);
            }

            if(ShowCuHUnitProfit)
            {
                selectedColumns.Add((int)GenReportVendorProductListInfo.ReportColumns.CuHUnitProfit);
            }

            return selectedColumns;
        }

        #endregion

        #endregion


		protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
		{
			return SqlErrorParser.PublicInstance;
		}
		
		#region DataPortal Methods

		[RunLocal]
		protected override void DataPortal_Create()
		{
			DoSetDefaultValues();
			
            ValidationRules.CheckRules();
		}
		

		public virtual void DoSetDefaultValues()
		{
		}

		
		[NonSerialized]
		protected static readonly ILog log = LogManager.GetLogger(typeof(ReportVendorProductListParam));

		#region Criteria class

		[Serializable]
		protected class Criteria : CriteriaBase
		{
			
			protected int _id;
			public int Id
			{
				get { return _id; }
			}
			

			public Criteria(int id) : base(typeof(ReportVendorProductListParam))
			{
				_id = id;
			}
            
            public Criteria(SavedReportSettings s) : base(typeof(ReportVendorProductListParam))
            {
                _savedReport = s;
            }

            protected SavedReportSettings _savedReport;
            public SavedReportSettings SavedReport
            {
                get { return _savedReport; }
            }
		}

		#endregion // Criteria class

		
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
			try
			{
				DataPortal_FetchBody(criteria);
			}
			catch (Exception e)
			{
				if (e is ServerReturnedException)
				{
					throw;
				} 
				else if (e is System.Data.SqlClient.SqlException)
				{
					throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as System.Data.SqlClient.SqlException, this);
				}
				else
				{
					throw new ServerReturnedException(e.Message, e);
				}
			}
			ValidationRules.CheckRules();
		}
		
		
		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
            SavedReportSettings s = criteria.SavedReport ?? SavedReportSettings.GetSavedReportSettings(criteria.Id);
            UpdateFromSavedReportSettings(s);
		}
		
		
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
				else if (e is System.Data.SqlClient.SqlException)
				{
					throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as System.Data.SqlClient.SqlException, this);
				}
				else
				{
					throw new ServerReturnedException(e.Message, e);
				}
			}
		}

		
		protected virtual void DataPortal_InsertBody()
		{
            SavedReportSettings s = GetReportSettings();
            s = s.Save();
            UpdateMetadataFromSavedReportSettings(s);
		}


		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_Update()
			{
			try
			{
				DataPortal_UpdateBody();
			}
			catch (Exception e)
			{
				if (e is ServerReturnedException || e is DataPortalException)
				{
					throw;
				} 
				else if (e is System.Data.SqlClient.SqlException)
				{
					throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as System.Data.SqlClient.SqlException, this);
				}
				else
				{
					throw new ServerReturnedException(e.Message, e);
				}
			}
		}

		protected virtual void DataPortal_UpdateBody()
		{
			using (ConnectionManager.GetManager())
			{
                SavedReportSettings s = SavedReportSettings.GetSavedReportSettings(_SavedReportSettingsId);
                UpdateReportSettings(s);
                s.Save();
                UpdateMetadataFromSavedReportSettings(s);
			}
		}
        
        // (09/14/2012) - also added functionality to save without the requirement to set the title
        public virtual SavedReportSettings GetReportSettings()
        {
            SavedReportSettings s = SavedReportSettings.NewSavedReportSettings();
            UpdateReportSettings(s);
            return s;
        }

        public virtual void UpdateReportSettings(SavedReportSettings s)
        {
            s.Name = _ReportTitle;
            s.Description = _ReportDescription;
            s.IsManualDescription = _IsManualDescription;
            s.SoftwareVersion = InFlowConstants.SoftwareVersion;
            s.ReportType = "VendorProductList";
            s.IsAutoSave = _IsAutoSave;
            s.IsLandscape = _IsLandscape;
            s.ShowFullOptions = _ShowFullOptions;
            s.Data = this.ToXml();
        }
        
        public virtual void UpdateFromSavedReportSettings(SavedReportSettings s)
        {
            if (s.ReportType != "VendorProductList")
            {
                throw new OperationException("Error loading report settings", "Saved report settings have an invalid type");
            }
            UpdateMetadataFromSavedReportSettings(s);
            SavedReportSettingsDeserializer.FromXml(this, s.Data);
        }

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

        // FilterBY
        protected List<int> _FilterByProdId = new List<int>();
        public virtual List<int> FilterByProdId
        {
            get
            {
                return _FilterByProdId;
            }
            set
            {
                if (_FilterByProdId != value)
                {
                    _FilterByProdId = value;
                    NonPersistentPropertyHasChanged("FilterByProdId");
                }
            }
        }

        protected string _FilterByProductCustom1 = string.Empty;
        public virtual string FilterByProductCustom1
        {
            get
            {
                return _FilterByProductCustom1;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByProductCustom1.Equals(value))
                {
                    _FilterByProductCustom1 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom1");
                }
            }
        }
        protected string _FilterByProductCustom2 = string.Empty;
        public virtual string FilterByProductCustom2
        {
            get
            {
                return _FilterByProductCustom2;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByProductCustom2.Equals(value))
                {
                    _FilterByProductCustom2 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom2");
                }
            }
        }
        protected string _FilterByProductCustom3 = string.Empty;
        public virtual string FilterByProductCustom3
        {
            get
            {
                return _FilterByProductCustom3;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByProductCustom3.Equals(value))
                {
                    _FilterByProductCustom3 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom3");
                }
            }
        }
        protected string _FilterByProductCustom4 = string.Empty;
        public virtual string FilterByProductCustom4
        {
            get
            {
                return _FilterByProductCustom4;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByProductCustom4.Equals(value))
                {
                    _FilterByProductCustom4 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom4");
                }
            }
        }
        protected string _FilterByProductCustom5 = string.Empty;
        public virtual string FilterByProductCustom5
        {
            get
            {
                return _FilterByProductCustom5;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByProductCustom5.Equals(value))
                {
                    _FilterByProductCustom5 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom5");
                }
            }
        }
        protected string _FilterByProductCustom6 = string.Empty;
        public virtual string FilterByProductCustom6
        {
            get
            {
                return _FilterByProductCustom6;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByProductCustom6.Equals(value))
                {
                    _FilterByProductCustom6 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom6");
                }
            }
        }
        protected string _FilterByProductCustom7 = string.Empty;
        public virtual string FilterByProductCustom7
        {
            get
            {
                return _FilterByProductCustom7;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByProductCustom7.Equals(value))
                {
                    _FilterByProductCustom7 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom7");
                }
            }
        }
        protected string _FilterByProductCustom8 = string.Empty;
        public virtual string FilterByProductCustom8
        {
            get
            {
                return _FilterByProductCustom8;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByProductCustom8.Equals(value))
                {
                    _FilterByProductCustom8 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom8");
                }
            }
        }
        protected string _FilterByProductCustom9 = string.Empty;
        public virtual string FilterByProductCustom9
        {
            get
            {
                return _FilterByProductCustom9;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByProductCustom9.Equals(value))
                {
                    _FilterByProductCustom9 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom9");
                }
            }
        }
        protected string _FilterByProductCustom10 = string.Empty;
        public virtual string FilterByProductCustom10
        {
            get
            {
                return _FilterByProductCustom10;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByProductCustom10.Equals(value))
                {
                    _FilterByProductCustom10 = value;
                    NonPersistentPropertyHasChanged("FilterByProductCustom10");
                }
            }
        }
        protected string _FilterByVendorCustom1 = string.Empty;
        public virtual string FilterByVendorCustom1
        {
            get
            {
                return _FilterByVendorCustom1;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByVendorCustom1.Equals(value))
                {
                    _FilterByVendorCustom1 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom1");
                }
            }
        }
        protected string _FilterByVendorCustom2 = string.Empty;
        public virtual string FilterByVendorCustom2
        {
            get
            {
                return _FilterByVendorCustom2;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByVendorCustom2.Equals(value))
                {
                    _FilterByVendorCustom2 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom2");
                }
            }
        }
        protected string _FilterByVendorCustom3 = string.Empty;
        public virtual string FilterByVendorCustom3
        {
            get
            {
                return _FilterByVendorCustom3;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByVendorCustom3.Equals(value))
                {
                    _FilterByVendorCustom3 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom3");
                }
            }
        }
        protected string _FilterByVendorCustom4 = string.Empty;
        public virtual string FilterByVendorCustom4
        {
            get
            {
                return _FilterByVendorCustom4;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByVendorCustom4.Equals(value))
                {
                    _FilterByVendorCustom4 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom4");
                }
            }
        }
        protected string _FilterByVendorCustom5 = string.Empty;
        public virtual string FilterByVendorCustom5
        {
            get
            {
                return _FilterByVendorCustom5;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByVendorCustom5.Equals(value))
                {
                    _FilterByVendorCustom5 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom5");
                }
            }
        }
        protected string _FilterByVendorCustom6 = string.Empty;
        public virtual string FilterByVendorCustom6
        {
            get
            {
                return _FilterByVendorCustom6;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByVendorCustom6.Equals(value))
                {
                    _FilterByVendorCustom6 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom6");
                }
            }
        }
        protected string _FilterByVendorCustom7 = string.Empty;
        public virtual string FilterByVendorCustom7
        {
            get
            {
                return _FilterByVendorCustom7;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByVendorCustom7.Equals(value))
                {
                    _FilterByVendorCustom7 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom7");
                }
            }
        }
        protected string _FilterByVendorCustom8 = string.Empty;
        public virtual string FilterByVendorCustom8
        {
            get
            {
                return _FilterByVendorCustom8;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByVendorCustom8.Equals(value))
                {
                    _FilterByVendorCustom8 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom8");
                }
            }
        }
        protected string _FilterByVendorCustom9 = string.Empty;
        public virtual string FilterByVendorCustom9
        {
            get
            {
                return _FilterByVendorCustom9;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByVendorCustom9.Equals(value))
                {
                    _FilterByVendorCustom9 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom9");
                }
            }
        }
        protected string _FilterByVendorCustom10 = string.Empty;
        public virtual string FilterByVendorCustom10
        {
            get
            {
                return _FilterByVendorCustom10;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_FilterByVendorCustom10.Equals(value))
                {
                    _FilterByVendorCustom10 = value;
                    NonPersistentPropertyHasChanged("FilterByVendorCustom10");
                }
            }
        }

        protected int? _FilterByCategoryId;
        public virtual int? FilterByCategoryId
        {
            get { return _FilterByCategoryId; }
            set
            {
                if (_FilterByCategoryId != value)
                {
                    _FilterByCategoryId = value;
                    NonPersistentPropertyHasChanged("FilterByCategoryId");
                }
            }
        }
        protected int? _FilterByVendorId;
        public virtual int? FilterByVendorId
        {
            get { return _FilterByVendorId; }
            set
            {
                if (_FilterByVendorId != value)
                {
                    _FilterByVendorId = value;
                    NonPersistentPropertyHasChanged("FilterByVendorId");
                }
            }
        }
        protected int? _OptionPricingSchemeId;
        public virtual int? OptionPricingSchemeId
        {
            get { return _OptionPricingSchemeId; }
            set
            {
                if (_OptionPricingSchemeId != value)
                {
                    _OptionPricingSchemeId = value;
                    NonPersistentPropertyHasChanged("OptionPricingSchemeId");
                }
            }
        }
        protected string _ReportTitle = string.Empty;
        public virtual string ReportTitle
        {
            get
            {
                return _ReportTitle;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_ReportTitle.Equals(value))
                {
                    _ReportTitle = value;
                    NonPersistentPropertyHasChanged("ReportTitle");
                }
            }
        }
        protected string _ReportDescription = string.Empty;
        public virtual string ReportDescription
        {
            get
            {
                return _ReportDescription;
            }
            set
            {
                if (value == null) { value = string.Empty; }
                if (!_ReportDescription.Equals(value))
                {
                    _ReportDescription = value;
                    _IsManualDescription = true;
                    PropertyHasChanged("ReportDescription");
                }
            }
        }
        protected bool _IsManualDescription;
        public virtual bool IsManualDescription
        {
            get
            {
                return _IsManualDescription;
            }
            set
            {
                if (!_IsManualDescription.Equals(value))
                {
                    _IsManualDescription = value;
                    NonPersistentPropertyHasChanged("IsManualDescription");
                }
            }
        }

        protected virtual void SetAutoDescription(string newDescription)
        {
            ReportDescription = newDescription;
            IsManualDescription = false;
        }

        protected int _GroupBy;
        public virtual int GroupBy
        {
            get
            {
                return _GroupBy;
            }
            set
            {
                if (!_GroupBy.Equals(value))
                {
                    _GroupBy = value;
                    NonPersistentPropertyHasChanged("GroupBy");
                }
            }
        }

        protected int? _SortBy1;
        public virtual int? SortBy1
        {
            get { return _SortBy1; }
            set
            {
                if (_SortBy1 != value)
                {
                    _SortBy1 = value;
                    NonPersistentPropertyHasChanged("SortBy1");
                }
            }
        }
        protected int? _SortBy2;
        public virtual int? SortBy2
        {
            get { return _SortBy2; }
            set
            {
                if (_SortBy2 != value)
                {
                    _SortBy2 = value;
                    NonPersistentPropertyHasChanged("SortBy2");
                }
            }
        }
        protected int? _SortBy3;
        public virtual int? SortBy3
        {
            get { return _SortBy3; }
            set
            {
                if (_SortBy3 != value)
                {
                    _SortBy3 = value;
                    NonPersistentPropertyHasChanged("SortBy3");
                }
            }
        }

        protected List<int> _ShownSearchCriteria = new List<int>();
        public List<int> ShownSearchCriteria
        {
            get { return _ShownSearchCriteria; }
            set { _ShownSearchCriteria = value; }
        }

        public bool ShowFullOptions
        {
            get { return _ShowFullOptions; }
            set { _ShowFullOptions = value; }
        }

        public virtual List<String> GetFilterByOptions()
        {
            List<String> list = new List<string>
            {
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
                "FilterByVendorCustom1",
                "FilterByVendorCustom2",
                "FilterByVendorCustom3",
                "FilterByVendorCustom4",
                "FilterByVendorCustom5",
                "FilterByVendorCustom6",
                "FilterByVendorCustom7",
                "FilterByVendorCustom8",
                "FilterByVendorCustom9",
                "FilterByVendorCustom10",
                "FilterByVendorId",
            };
            
            return list;
        }

        public virtual List<string> GetDefaultFilterByOptions()
        {
            List<string> list = new List<string>();
            
            return list;
        }

        public virtual string ToXml()
    	{
			using (System.IO.MemoryStream s = new System.IO.MemoryStream())
            {
                System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(s, System.Text.Encoding.UTF8);
                writer.WriteStartDocument();
                writer.WriteStartElement("SavedReportSettings");

                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByCategoryId, "FilterByCategoryId", writer);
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
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom1, "FilterByVendorCustom1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom2, "FilterByVendorCustom2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom3, "FilterByVendorCustom3", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom4, "FilterByVendorCustom4", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom5, "FilterByVendorCustom5", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom6, "FilterByVendorCustom6", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom7, "FilterByVendorCustom7", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom8, "FilterByVendorCustom8", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom9, "FilterByVendorCustom9", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorCustom10, "FilterByVendorCustom10", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(FilterByVendorId, "FilterByVendorId", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(OptionPricingSchemeId, "OptionPricingSchemeId", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ReportTitle, "ReportTitle", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ReportDescription, "ReportDescription", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(IsManualDescription, "IsManualDescription", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(GroupBy, "GroupBy", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(SortBy1, "SortBy1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(SortBy2, "SortBy2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(SortBy3, "SortBy3", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowItemNameDescription, "ShowItemNameDescription", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCategoryOrder, "ShowCategoryOrder", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorName, "ShowVendorName", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom1, "ShowProductCustom1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom2, "ShowProductCustom2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom3, "ShowProductCustom3", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom4, "ShowProductCustom4", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom5, "ShowProductCustom5", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom6, "ShowProductCustom6", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom7, "ShowProductCustom7", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom8, "ShowProductCustom8", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom9, "ShowProductCustom9", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowProductCustom10, "ShowProductCustom10", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom1, "ShowVendorCustom1", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom2, "ShowVendorCustom2", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom3, "ShowVendorCustom3", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom4, "ShowVendorCustom4", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom5, "ShowVendorCustom5", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom6, "ShowVendorCustom6", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom7, "ShowVendorCustom7", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom8, "ShowVendorCustom8", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom9, "ShowVendorCustom9", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorCustom10, "ShowVendorCustom10", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowVendorItemCode, "ShowVendorItemCode", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFVendorProductPrice, "ShowCuFVendorProductPrice", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHVendorProductPrice, "ShowCuHVendorProductPrice", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHUnitPrice, "ShowCuHUnitPrice", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuFUnitPrice, "ShowCuFUnitPrice", writer);
                SavedReportSettingsDeserializer.WriteXmlProperty(ShowCuHUnitProfit, "ShowCuHUnitProfit", writer);

                SavedReportSettingsDeserializer.WriteXmlProperty(ShownSearchCriteria, "ShownSearchCriteria", writer);

                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
                s.Position = 0;
                using (System.IO.StreamReader reader = new System.IO.StreamReader(s, System.Text.Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
    		}
    	}
        #endregion

        #region Event Handling Methods

        /// <summary>
		/// This function should be overriden in the child class. If event handler is required,
		/// return the appropriate PropertyChangedEventHandler from this function.
		/// The returned event handler function would look like:
		/// void GenReportVendorProductListParam_PropertyChanged(object sender, PropertyChangedEventArgs e)
		/// {
		///     // your code
		/// }
		/// </summary>
		/// <returns>PropertyChangedEventHandler</returns>
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		protected virtual void AddPropertyChangedHandler()
		{
			PropertyChangedEventHandler preh = DoGetPropertyChangedEventHandler();
			if (preh != null) { PropertyChanged += preh; }
		}
        
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            AddPropertyChangedHandler();
        }

        #endregion // Event Handling Methods
        
        #region Permissions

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

		#region Generated Properties and Methods - DO NOT EDIT DIRECTLY
		
		#region Generated Business Methods

		[Transactional(TransactionalTypes.TransactionScope)]
		protected override void DataPortal_DeleteSelf()
		{
			DataPortal_Delete(new Criteria(_SavedReportSettingsId));
		}

		[Transactional(TransactionalTypes.TransactionScope)]
     	protected virtual void DataPortal_Delete(Criteria criteria)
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
                else if (e is System.Data.SqlClient.SqlException)
                {
                    throw this.DataPortal_GetSqlErrorParser().ParseSqlException(e as System.Data.SqlClient.SqlException, this);
                }
                else
                {
                    throw new ServerReturnedException(e.Message, e);
                }
            }
		}
		
		protected virtual void DataPortal_DeleteBody(Criteria criteria)
        {
			GenSavedReportSettings.DeleteSavedReportSettings(criteria.Id);
        }		

        #endregion // Generated Business Methods

		#endregion // Generated Properties and Methods
	}
}
