/*
 * Holds current-stock search filters: product, location, sublocation, a quantity range, item name
 * and description, category, last vendor, and ten custom text fields. Each filter has an Enable
 * flag that starts true. Each filter setter stores the value and calls PropertyHasChanged only
 * when the value actually changes. ResetSearchCriteria sets to null every filter whose flag is
 * set, writing the fields directly so no notifications fire. Flags keep their values through a
 * reset. GetIdValue returns 0 for every instance.
 */
using System;
using Csla;
using Csla.Core;
using Csla.Validation;

using Renrenex.Rapid.Base;


namespace Renrenex.Rapid.Module
{
    public class GenCurrentStockListingSearchCriteria : RenrenexBusinessBase<CurrentStockListingSearchCriteria>
    {
        #region Business Properties

        /// <summary>
        /// This flag and the others below matter only to ResetSearchCriteria. False keeps the
        /// paired filter's value when the criteria are reset. Changing a flag raises no
        /// notification.
        /// </summary>
        protected bool _EnableProdId = true;
        public bool EnableProdId
        {
           get { return _EnableProdId; }
           set { _EnableProdId = value; }
        }

        /// <summary>
        /// Null means no product filter has been set.
        /// </summary>
        protected Nullable<int> _ProdId; 
        public Nullable<int> ProdId
        {
           get { return _ProdId; }	
       				set
         {
         	// A change is either null to value, value to null, or two different values. For
         	// example, 12 to 12 does nothing, while null to 12 or 12 to null stores the value and
         	// notifies.
         	if (value == null && _ProdId != null ||
         		value != null && _ProdId == null ||
         		value != null && _ProdId != null && (int)value != (int)_ProdId)
         	{
         		_ProdId = value;
         		PropertyHasChanged("ProdId");
         	}
         }
        }

        protected bool _EnableLocationId = true;
        public bool EnableLocationId
        {
           get { return _EnableLocationId; }
           set { _EnableLocationId = value; }
        }

        protected Nullable<int> _LocationId; 
        public Nullable<int> LocationId
        {
           get { return _LocationId; }	
       				set
         {
         	// Same null-aware check as ProdId. Reassigning the current location raises nothing.
         	if (value == null && _LocationId != null ||
         		value != null && _LocationId == null ||
         		value != null && _LocationId != null && (int)value != (int)_LocationId)
         	{
         		_LocationId = value;
         		PropertyHasChanged("LocationId");
         	}
         }
        }

        protected bool _EnableSublocation = true;
        public bool EnableSublocation
        {
           get { return _EnableSublocation; }
           set { _EnableSublocation = value; }
        }

        protected string _Sublocation; 
        public string Sublocation
        {
           get { return _Sublocation; }	
       				set
         {
         	// String != compares contents, so an equal string is ignored. Null and an empty string
         	// count as different, so switching between them notifies.
         	if (_Sublocation != value)
         	{
         		_Sublocation = value;
         		PropertyHasChanged("Sublocation");
         	}
         }
        }

        protected bool _EnableQuantityFrom = true;
        public bool EnableQuantityFrom
        {
           get { return _EnableQuantityFrom; }
           set { _EnableQuantityFrom = value; }
        }

        /// <summary>
        /// Lower bound of the quantity filter. It is independent of QuantityTo, and either bound
        /// may be null on its own.
        /// </summary>
        protected Nullable<decimal> _QuantityFrom; 
        public Nullable<decimal> QuantityFrom
        {
           get { return _QuantityFrom; }	
       				set
         {
         	// Decimal equality compares numeric value, not scale. Changing 5.0 to 5.00 raises
         	// nothing, while 5 to 5.5 notifies.
         	if (value == null && _QuantityFrom != null ||
         		value != null && _QuantityFrom == null ||
         		value != null && _QuantityFrom != null && (decimal)value != (decimal)_QuantityFrom)
         	{
         		_QuantityFrom = value;
         		PropertyHasChanged("QuantityFrom");
         	}
         }
        }

        protected bool _EnableQuantityTo = true;
        public bool EnableQuantityTo
        {
           get { return _EnableQuantityTo; }
           set { _EnableQuantityTo = value; }
        }

        /// <summary>
        /// Upper bound of the quantity filter, with the same null-aware decimal check as
        /// QuantityFrom.
        /// </summary>
        protected Nullable<decimal> _QuantityTo; 
        public Nullable<decimal> QuantityTo
        {
           get { return _QuantityTo; }	
       				set
         {
         	if (value == null && _QuantityTo != null ||
         		value != null && _QuantityTo == null ||
         		value != null && _QuantityTo != null && (decimal)value != (decimal)_QuantityTo)
         	{
         		_QuantityTo = value;
         		PropertyHasChanged("QuantityTo");
         	}
         }
        }

        protected bool _EnableItemName = true;
        public bool EnableItemName
        {
           get { return _EnableItemName; }
           set { _EnableItemName = value; }
        }

        protected string _ItemName; 
        public string ItemName
        {
           get { return _ItemName; }	
       				set
         {
         	// Same content-based string check as Sublocation.
         	if (_ItemName != value)
         	{
         		_ItemName = value;
         		PropertyHasChanged("ItemName");
         	}
         }
        }

        protected bool _EnableItemDescription = true;
        public bool EnableItemDescription
        {
           get { return _EnableItemDescription; }
           set { _EnableItemDescription = value; }
        }

        protected string _ItemDescription; 
        public string ItemDescription
        {
           get { return _ItemDescription; }	
       				set
         {
         	if (_ItemDescription != value)
         	{
         		_ItemDescription = value;
         		PropertyHasChanged("ItemDescription");
         	}
         }
        }

        protected bool _EnableCategoryId = true;
        public bool EnableCategoryId
        {
           get { return _EnableCategoryId; }
           set { _EnableCategoryId = value; }
        }

        /// <summary>
        /// Category filter. The int comparison runs only once both sides are known to be non-null,
        /// so the casts never unwrap a null.
        /// </summary>
        protected Nullable<int> _CategoryId; 
        public Nullable<int> CategoryId
        {
           get { return _CategoryId; }	
       				set
         {
         	if (value == null && _CategoryId != null ||
         		value != null && _CategoryId == null ||
         		value != null && _CategoryId != null && (int)value != (int)_CategoryId)
         	{
         		_CategoryId = value;
         		PropertyHasChanged("CategoryId");
         	}
         }
        }

        protected bool _EnableLastVendorId = true;
        public bool EnableLastVendorId
        {
           get { return _EnableLastVendorId; }
           set { _EnableLastVendorId = value; }
        }

        /// <summary>
        /// Last-vendor filter, following the same pattern as CategoryId.
        /// </summary>
        protected Nullable<int> _LastVendorId; 
        public Nullable<int> LastVendorId
        {
           get { return _LastVendorId; }	
       				set
         {
         	if (value == null && _LastVendorId != null ||
         		value != null && _LastVendorId == null ||
         		value != null && _LastVendorId != null && (int)value != (int)_LastVendorId)
         	{
         		_LastVendorId = value;
         		PropertyHasChanged("LastVendorId");
         	}
         }
        }

        /// <summary>
        /// Custom1 through Custom10 are ten independent free-text filters. Each has its own Enable
        /// flag and the same content-based change check.
        /// </summary>
        protected bool _EnableCustom1 = true;
        public bool EnableCustom1
        {
           get { return _EnableCustom1; }
           set { _EnableCustom1 = value; }
        }

        protected string _Custom1; 
        public string Custom1
        {
           get { return _Custom1; }	
       				set
         {
         	// Assigning the current text again does not call PropertyHasChanged.
         	if (_Custom1 != value)
         	{
         		_Custom1 = value;
         		PropertyHasChanged("Custom1");
         	}
         }
        }

        protected bool _EnableCustom2 = true;
        public bool EnableCustom2
        {
           get { return _EnableCustom2; }
           set { _EnableCustom2 = value; }
        }

        protected string _Custom2; 
        public string Custom2
        {
           get { return _Custom2; }	
       				set
         {
         	if (_Custom2 != value)
         	{
         		_Custom2 = value;
         		PropertyHasChanged("Custom2");
         	}
         }
        }

        protected bool _EnableCustom3 = true;
        public bool EnableCustom3
        {
           get { return _EnableCustom3; }
           set { _EnableCustom3 = value; }
        }

        protected string _Custom3; 
        public string Custom3
        {
           get { return _Custom3; }	
       				set
         {
         	if (_Custom3 != value)
         	{
         		_Custom3 = value;
         		PropertyHasChanged("Custom3");
         	}
         }
        }

        protected bool _EnableCustom4 = true;
        public bool EnableCustom4
        {
           get { return _EnableCustom4; }
           set { _EnableCustom4 = value; }
        }

        protected string _Custom4; 
        public string Custom4
        {
           get { return _Custom4; }	
       				set
         {
         	if (_Custom4 != value)
         	{
         		_Custom4 = value;
         		PropertyHasChanged("Custom4");
         	}
         }
        }

        protected bool _EnableCustom5 = true;
        public bool EnableCustom5
        {
           get { return _EnableCustom5; }
           set { _EnableCustom5 = value; }
        }

        protected string _Custom5; 
        public string Custom5
        {
           get { return _Custom5; }	
       				set
         {
         	if (_Custom5 != value)
         	{
         		_Custom5 = value;
         		PropertyHasChanged("Custom5");
         	}
         }
        }

        protected bool _EnableCustom6 = true;
        public bool EnableCustom6
        {
           get { return _EnableCustom6; }
           set { _EnableCustom6 = value; }
        }

        protected string _Custom6; 
        public string Custom6
        {
           get { return _Custom6; }	
       				set
         {
         	if (_Custom6 != value)
         	{
         		_Custom6 = value;
         		PropertyHasChanged("Custom6");
         	}
         }
        }

        protected bool _EnableCustom7 = true;
        public bool EnableCustom7
        {
           get { return _EnableCustom7; }
           set { _EnableCustom7 = value; }
        }

        protected string _Custom7; 
        public string Custom7
        {
           get { return _Custom7; }	
       				set
         {
         	if (_Custom7 != value)
         	{
         		_Custom7 = value;
         		PropertyHasChanged("Custom7");
         	}
         }
        }

        protected bool _EnableCustom8 = true;
        public bool EnableCustom8
        {
           get { return _EnableCustom8; }
           set { _EnableCustom8 = value; }
        }

        protected string _Custom8; 
        public string Custom8
        {
           get { return _Custom8; }	
       				set
         {
         	if (_Custom8 != value)
         	{
         		_Custom8 = value;
         		PropertyHasChanged("Custom8");
         	}
         }
        }

        protected bool _EnableCustom9 = true;
        public bool EnableCustom9
        {
           get { return _EnableCustom9; }
           set { _EnableCustom9 = value; }
        }

        protected string _Custom9; 
        public string Custom9
        {
           get { return _Custom9; }	
       				set
         {
         	if (_Custom9 != value)
         	{
         		_Custom9 = value;
         		PropertyHasChanged("Custom9");
         	}
         }
        }

        protected bool _EnableCustom10 = true;
        public bool EnableCustom10
        {
           get { return _EnableCustom10; }
           set { _EnableCustom10 = value; }
        }

        protected string _Custom10; 
        public string Custom10
        {
           get { return _Custom10; }	
       				set
         {
         	if (_Custom10 != value)
         	{
         		_Custom10 = value;
         		PropertyHasChanged("Custom10");
         	}
         }
        }


        #endregion

        #region Factory Method

        /// <summary>
        /// Protected, so instances are created only through derived classes.
        /// </summary>
        protected GenCurrentStockListingSearchCriteria(){ /* require use of factory method */ }
        #endregion

        /// <summary>
        /// Every instance reports the same id value, 0.
        /// </summary>
        protected override object GetIdValue()
        {
          return 0;
        }

        #region Reset Search

        /// <summary>
        /// Each filter is cleared only when its own flag is set. The fields are written directly,
        /// so no PropertyHasChanged calls occur during a reset. Example: with EnableLocationId
        /// false and LocationId 4, a reset leaves LocationId at 4 and sets every enabled filter to
        /// null.
        /// </summary>
        public virtual void ResetSearchCriteria()
        {
          if (_EnableProdId)
            _ProdId = null;
          if (_EnableLocationId)
            _LocationId = null;
          if (_EnableSublocation)
            _Sublocation = null;
          // The two quantity bounds have separate flags, so a reset can clear one bound and keep
          // the other.
          if (_EnableQuantityFrom)
            _QuantityFrom = null;
          if (_EnableQuantityTo)
            _QuantityTo = null;
          if (_EnableItemName)
            _ItemName = null;
          if (_EnableItemDescription)
            _ItemDescription = null;
          if (_EnableCategoryId)
            _CategoryId = null;
          if (_EnableLastVendorId)
            _LastVendorId = null;
          // The ten custom filters are cleared one by one, each under its own flag.
          if (_EnableCustom1)
            _Custom1 = null;
          if (_EnableCustom2)
            _Custom2 = null;
          if (_EnableCustom3)
            _Custom3 = null;
          if (_EnableCustom4)
            _Custom4 = null;
          if (_EnableCustom5)
            _Custom5 = null;
          if (_EnableCustom6)
            _Custom6 = null;
          if (_EnableCustom7)
            _Custom7 = null;
          if (_EnableCustom8)
            _Custom8 = null;
          if (_EnableCustom9)
            _Custom9 = null;
          if (_EnableCustom10)
            _Custom10 = null;
        }
        #endregion

    }
}
