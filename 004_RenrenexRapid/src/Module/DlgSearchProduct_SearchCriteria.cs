/*
 * Holds the values a product search dialog collects, each paired with an Enable flag, and turns
 * them into two outputs: label/value rows for display and a list of SimpleFilter objects for
 * querying. Values change through property setters that raise PropertyHasChanged only when the new
 * value differs. ResetSearchCriteria clears only the criteria whose Enable flag is set.
 * GetDisplayString reads both the flags and the values. AddStandardSimpleFilters reads only the
 * values and never consults the Enable flags.
 */
using System;
using System.Collections.Generic;
using Csla;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Criteria object for the product search dialog, built on the CSLA-based RenrenexBusinessBase
    /// and exposed through ISearchDialogCriteria. Each criterion is a backing field plus a bool
    /// Enable flag. The flags default to true, and their setters raise no change notification, so
    /// toggling a flag never marks the object as changed.
    /// </summary>
    public class DlgSearchProduct_SearchCriteria: RenrenexBusinessBase<DlgSearchProduct_SearchCriteria>, ISearchDialogCriteria
    {
        
        /// <summary>
        /// Returns the constant 0, so every instance reports the same identity value to the base
        /// class; no criteria object is distinguished from another by id.
        /// </summary>
        protected override object GetIdValue()
        {
            return 0;
        }




        
        /// <summary>
        /// When false, ResetSearchCriteria leaves Show untouched and GetDisplayString omits the
        /// Show row. AddStandardSimpleFilters still filters on Show whatever this flag holds.
        /// </summary>
        private bool _EnableShow = true;
        
        public bool EnableShow
        {
            get { return _EnableShow; }
            set { _EnableShow = value; }
        }

        
        /// <summary>
        /// Starts at the Active member of EnumActive cast to int. AddStandardSimpleFilters treats
        /// -1 as "no filter on active state"; any other value produces an IsActive filter.
        /// </summary>
        private int _Show = (int)EnumActive.Enums.Active;
        
        public int Show
        {
            get { return _Show; }
            set
            {
                // The notification fires only on a real change, so assigning the current value
                // again does not mark the object dirty.
                if (_Show != value)
                {
                    _Show = value;
                    PropertyHasChanged("Show");
                }
            }
        }
        
        /// <summary>
        /// Controls whether Name is cleared by reset and shown in the display rows. It does not
        /// decide whether a Name filter is built.
        /// </summary>
        private bool _EnableName = true;
        
        public bool EnableName
        {
            get { return _EnableName; }
            set { _EnableName = value; }
        }

        
        /// <summary>
        /// Null until set. Both null and empty are treated as "no criterion" by GetDisplayString,
        /// which uses String.IsNullOrEmpty.
        /// </summary>
        private string _Name;
        
        public string Name
        {
            get { return _Name; }
            set
            {
                // String inequality compares contents here, so replacing "abc" with another "abc"
                // instance raises nothing.
                if (_Name != value)
                {
                    _Name = value;
                    PropertyHasChanged("Name");
                }
            }
        }
        
        private bool _EnableDescription = true;
        
        public bool EnableDescription
        {
            get { return _EnableDescription; }
            set { _EnableDescription = value; }
        }

        
        /// <summary>
        /// Free-text criterion. A non-empty value becomes a space-delimited string filter on the
        /// Description column.
        /// </summary>
        private string _Description;
        
        public string Description
        {
            get { return _Description; }
            set
            {
                if (_Description != value)
                {
                    _Description = value;
                    PropertyHasChanged("Description");
                }
            }
        }
        
        private bool _EnableItemType = true;
        
        public bool EnableItemType
        {
            get { return _EnableItemType; }
            set { _EnableItemType = value; }
        }

        
        /// <summary>
        /// Null means "any item type". A value is shown through EnumItemType.GetEnumDisplay and
        /// filtered through EnumItemTypeForFilters.
        /// </summary>
        private int? _ItemType;
        
        public int? ItemType
        {
            get { return _ItemType; }
            set
            {
                // The lifted comparison on int? treats null versus null as equal and null versus 3
                // as different. Clearing to null therefore raises a notification only if a value
                // was set.
                if (_ItemType != value)
                {
                    _ItemType = value;
                    PropertyHasChanged("ItemType");
                }
            }
        }
        
        private bool _EnableCategoryId = true;
        
        public bool EnableCategoryId
        {
            get { return _EnableCategoryId; }
            set { _EnableCategoryId = value; }
        }

        
        /// <summary>
        /// Null means "any category". When set, the display row shows the name from
        /// CategoryCacheListManager rather than the raw id.
        /// </summary>
        private int? _CategoryId;
        
        public int? CategoryId
        {
            get { return _CategoryId; }
            set
            {
                if (_CategoryId != value)
                {
                    _CategoryId = value;
                    PropertyHasChanged("CategoryId");
                }
            }
        }
        
        private bool _EnableDefaultPriceFrom = true;
        
        public bool EnableDefaultPriceFrom
        {
            get { return _EnableDefaultPriceFrom; }
            set { _EnableDefaultPriceFrom = value; }
        }

        
        /// <summary>
        /// Lower bound of the price range. It is independent of DefaultPriceTo, and nothing here
        /// checks that From is not above To.
        /// </summary>
        private decimal? _DefaultPriceFrom;
        
        public decimal? DefaultPriceFrom
        {
            get { return _DefaultPriceFrom; }
            set
            {
                if (_DefaultPriceFrom != value)
                {
                    _DefaultPriceFrom = value;
                    PropertyHasChanged("DefaultPriceFrom");
                }
            }
        }
        
        private bool _EnableDefaultPriceTo = true;
        
        public bool EnableDefaultPriceTo
        {
            get { return _EnableDefaultPriceTo; }
            set { _EnableDefaultPriceTo = value; }
        }

        
        /// <summary>
        /// Upper bound of the price range. It becomes a separate filter on the same DefaultPrice
        /// column as the lower bound.
        /// </summary>
        private decimal? _DefaultPriceTo;
        
        public decimal? DefaultPriceTo
        {
            get { return _DefaultPriceTo; }
            set
            {
                if (_DefaultPriceTo != value)
                {
                    _DefaultPriceTo = value;
                    PropertyHasChanged("DefaultPriceTo");
                }
            }
        }
        
        private bool _EnableIsSellable = true;
        
        public bool EnableIsSellable
        {
            get { return _EnableIsSellable; }
            set { _EnableIsSellable = value; }
        }

        
        /// <summary>
        /// Three-state: null means no criterion, while true or false is shown in the display rows
        /// as the bool's string form.
        /// </summary>
        private bool? _IsSellable;
        
        public bool? IsSellable
        {
            get { return _IsSellable; }
            set
            {
                if (_IsSellable != value)
                {
                    _IsSellable = value;
                    PropertyHasChanged("IsSellable");
                }
            }
        }
        
        private bool _EnableIsPurchaseable = true;
        
        public bool EnableIsPurchaseable
        {
            get { return _EnableIsPurchaseable; }
            set { _EnableIsPurchaseable = value; }
        }

        
        /// <summary>
        /// Same three-state rule as IsSellable. Null is skipped by GetDisplayString and is the
        /// value ResetSearchCriteria restores.
        /// </summary>
        private bool? _IsPurchaseable;
        
        public bool? IsPurchaseable
        {
            get { return _IsPurchaseable; }
            set
            {
                if (_IsPurchaseable != value)
                {
                    _IsPurchaseable = value;
                    PropertyHasChanged("IsPurchaseable");
                }
            }
        }
        
        private bool _EnableBarCode = true;
        
        public bool EnableBarCode
        {
            get { return _EnableBarCode; }
            set { _EnableBarCode = value; }
        }

        
        /// <summary>
        /// Matched with the same space-delimited string filter as Name and the custom fields, not
        /// by exact equality.
        /// </summary>
        private string _BarCode;
        
        public string BarCode
        {
            get { return _BarCode; }
            set
            {
                if (_BarCode != value)
                {
                    _BarCode = value;
                    PropertyHasChanged("BarCode");
                }
            }
        }
        
        private bool _EnableLastVendorId = true;
        
        public bool EnableLastVendorId
        {
            get { return _EnableLastVendorId; }
            set { _EnableLastVendorId = value; }
        }

        
        /// <summary>
        /// Null means "any vendor". The display row resolves the id to a name through
        /// VendorListCacheListManager.
        /// </summary>
        private int? _LastVendorId;
        
        public int? LastVendorId
        {
            get { return _LastVendorId; }
            set
            {
                if (_LastVendorId != value)
                {
                    _LastVendorId = value;
                    PropertyHasChanged("LastVendorId");
                }
            }
        }

        
        private bool _EnableCustom1 = true;
        
        public bool EnableCustom1
        {
            get { return _EnableCustom1; }
            set { _EnableCustom1 = value; }
        }

        
        /// <summary>
        /// First of ten free-text custom criteria. Each is null at construction but reset to
        /// String.Empty; both states count as empty in GetDisplayString.
        /// </summary>
        private string _Custom1;
        
        public string Custom1
        {
            get { return _Custom1; }
            set
            {
                if (_Custom1 != value)
                {
                    _Custom1 = value;
                    PropertyHasChanged("Custom1");
                }
            }
        }
        
        private bool _EnableCustom2 = true;
        
        public bool EnableCustom2
        {
            get { return _EnableCustom2; }
            set { _EnableCustom2 = value; }
        }

        
        private string _Custom2;
        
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
        
        private bool _EnableCustom3 = true;
        
        public bool EnableCustom3
        {
            get { return _EnableCustom3; }
            set { _EnableCustom3 = value; }
        }

        
        private string _Custom3;
        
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
        
        private bool _EnableCustom4 = true;
        
        public bool EnableCustom4
        {
            get { return _EnableCustom4; }
            set { _EnableCustom4 = value; }
        }

        
        private string _Custom4;
        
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
        
        private bool _EnableCustom5 = true;
        
        public bool EnableCustom5
        {
            get { return _EnableCustom5; }
            set { _EnableCustom5 = value; }
        }

        
        private string _Custom5;
        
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
        
        private bool _EnableCustom6 = true;
        
        public bool EnableCustom6
        {
            get { return _EnableCustom6; }
            set { _EnableCustom6 = value; }
        }

        
        private string _Custom6;
        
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
        
        private bool _EnableCustom7 = true;
        
        public bool EnableCustom7
        {
            get { return _EnableCustom7; }
            set { _EnableCustom7 = value; }
        }

        
        private string _Custom7;
        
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
        
        private bool _EnableCustom8 = true;
        
        public bool EnableCustom8
        {
            get { return _EnableCustom8; }
            set { _EnableCustom8 = value; }
        }

        
        private string _Custom8;
        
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
        
        private bool _EnableCustom9 = true;
        
        public bool EnableCustom9
        {
            get { return _EnableCustom9; }
            set { _EnableCustom9 = value; }
        }

        
        private string _Custom9;
        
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
        
        private bool _EnableCustom10 = true;
        
        public bool EnableCustom10
        {
            get { return _EnableCustom10; }
            set { _EnableCustom10 = value; }
        }

        
        private string _Custom10;
        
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


        
        private bool _EnableOnlyInStock = true;
        
        public bool EnableOnlyInStock
        {
            get { return _EnableOnlyInStock; }
            set { _EnableOnlyInStock = value; }
        }

        
        /// <summary>
        /// Plain bool rather than nullable: false means no in-stock restriction and is also the
        /// value reset restores.
        /// </summary>
        private bool _OnlyInStock;
        
        public bool OnlyInStock
        {
            get { return _OnlyInStock; }
            set
            {
                if (_OnlyInStock != value)
                {
                    _OnlyInStock = value;
                    PropertyHasChanged("OnlyInStock");
                }
            }
        }

        /// <summary>
        /// All defaults come from the field initializers: every Enable flag is true, Show is
        /// Active, and the other criteria are null or false.
        /// </summary>
        public DlgSearchProduct_SearchCriteria()
        {
        }
        
        /// <summary>
        /// Writes the backing fields directly instead of using the setters, so no
        /// PropertyHasChanged notification is raised for any cleared value. A criterion whose
        /// Enable flag is false keeps its value. For example, with EnableCategoryId false and
        /// CategoryId 7, CategoryId is still 7 after the call, and AddStandardSimpleFilters will
        /// still filter on it.
        /// </summary>
        public void ResetSearchCriteria()
        {
            if (_EnableCategoryId)
            {
                _CategoryId = null;
            }
            if (_EnableDefaultPriceFrom)
            {
                _DefaultPriceFrom = null;
            }
            if (_EnableDefaultPriceTo)
            {
                _DefaultPriceTo = null;
            }
            if (_EnableDescription)
            {
                _Description = null;
            }
            if (_EnableIsPurchaseable)
            {
                _IsPurchaseable = null;
            }
            if (_EnableIsSellable)
            {
                _IsSellable = null;
            }
            if (_EnableItemType)
            {
                _ItemType = null;
            }
            if (_EnableName)
            {
                _Name = null;
            }
            if (_EnableShow)
            {
                // Show goes back to Active, not to -1, so after a reset an IsActive filter is
                // still produced.
                _Show = (int)EnumActive.Enums.Active;
            }
            if (_EnableBarCode)
            {
                _BarCode = null;
            }
            if (_EnableLastVendorId)
            {
                _LastVendorId = null;
            }
            // Custom fields reset to String.Empty, while the other text criteria reset to null.
            // GetDisplayString treats both the same way.
            if (_EnableCustom1)
            {
                _Custom1 = String.Empty;
            }
            if (_EnableCustom2)
            {
                _Custom2 = String.Empty;
            }
            if (_EnableCustom3)
            {
                _Custom3 = String.Empty;
            }
            if (_EnableCustom4)
            {
                _Custom4 = String.Empty;
            }
            if (_EnableCustom5)
            {
                _Custom5 = String.Empty;
            }
            if (_EnableCustom6)
            {
                _Custom6 = String.Empty;
            }
            if (_EnableCustom7)
            {
                _Custom7 = String.Empty;
            }
            if (_EnableCustom8)
            {
                _Custom8 = String.Empty;
            }
            if (_EnableCustom9)
            {
                _Custom9 = String.Empty;
            }
            if (_EnableCustom10)
            {
                _Custom10 = String.Empty;
            }
            if (_EnableOnlyInStock)
            {
                _OnlyInStock = false;
            }
        }


        /// <summary>
        /// Builds the summary rows for the enabled, non-empty criteria in a fixed order: vendor,
        /// barcode, category, prices, description, flags, item type, name, show, the custom fields,
        /// then in-stock. Most rows are two-element arrays of label and value. A criterion needs
        /// both its Enable flag and a value to appear; the only exception is Show.
        /// </summary>
        public List<string[]> GetDisplayString()
        {
            List<string[]> list = new List<string[]>();




            if (_EnableLastVendorId && LastVendorId.HasValue)
            {
                // Shows the vendor's display name fetched from the cache manager rather than the
                // numeric id.
                list.Add(new string[] { "Vendor", VendorListCacheListManager.Instance.GetVendorName(LastVendorId) });
            }

            if (_EnableBarCode && !String.IsNullOrEmpty(BarCode))
            {
                list.Add(new string[] { "Barcode", BarCode });
            }

            if (_EnableCategoryId && CategoryId.HasValue)
            {
                list.Add(new string[] { "Category", CategoryCacheListManager.Instance.GetCategoryName(CategoryId) });
            }

            if (_EnableDefaultPriceFrom && DefaultPriceFrom.HasValue)
            {
                // The price is rendered through StringUtil.GetCurrencyFigure rather than the
                // decimal's default ToString.
                list.Add(new string[] { "Default Price From", StringUtil.GetCurrencyFigure(DefaultPriceFrom) });
            }

            if (_EnableDefaultPriceTo && DefaultPriceTo.HasValue)
            {
                list.Add(new string[] { "Default Price To", StringUtil.GetCurrencyFigure(DefaultPriceTo) });
            }

            if (_EnableDescription && !String.IsNullOrEmpty(Description))
            {
                list.Add(new string[] { "Description", Description });
            }

            if (_EnableIsPurchaseable && IsPurchaseable.HasValue)
            {
                // With a value present, the bool? prints as "True" or "False".
                list.Add(new string[] { "Is Purchaseable", IsPurchaseable.ToString() });
            }

            if (_EnableIsSellable && IsSellable.HasValue)
            {
                list.Add(new string[] { "Is Sellable", IsSellable.ToString() });
            }

            if (_EnableItemType && ItemType.HasValue)
            {
                list.Add(new string[] { "Item Type", EnumItemType.GetEnumDisplay(ItemType.Value) });
            }

            if (_EnableName && !String.IsNullOrEmpty(Name))
            {
                list.Add(new string[] { "Name", Name });
            }

            // Show has no emptiness check, so this row appears whenever the flag is on, including
            // when Show is -1; the text comes from EnumActive.GetDisplayString.
            if ( _EnableShow)
            {
                list.Add( new string[] { "Show", EnumActive.GetDisplayString( Show) });
            }

            if (_EnableCustom1 && !String.IsNullOrEmpty(Custom1))
            {
                // The label is the configured custom field name from CustomFields, not a fixed
                // string, so it follows whatever name the product's custom field carries.
                list.Add(new string[] { CustomFields.Instance.ProductCustomName1, Custom1 });
            }

            if (_EnableCustom2 && !String.IsNullOrEmpty(Custom2))
            {
                list.Add(new string[] { CustomFields.Instance.ProductCustomName2, Custom2 });
            }

            if (_EnableCustom3 && !String.IsNullOrEmpty(Custom3))
            {
                list.Add(new string[] { CustomFields.Instance.ProductCustomName3, Custom3 });
            }

            if (_EnableCustom4 && !String.IsNullOrEmpty(Custom4))
            {
                list.Add(new string[] { CustomFields.Instance.ProductCustomName4, Custom4 });
            }

            if (_EnableCustom5 && !String.IsNullOrEmpty(Custom5))
            {
                list.Add(new string[] { CustomFields.Instance.ProductCustomName5, Custom5 });
            }

            if (_EnableCustom6 && !String.IsNullOrEmpty(Custom6))
            {
                list.Add(new string[] { CustomFields.Instance.ProductCustomName6, Custom6 });
            }

            if (_EnableCustom7 && !String.IsNullOrEmpty(Custom7))
            {
                list.Add(new string[] { CustomFields.Instance.ProductCustomName7, Custom7 });
            }

            if (_EnableCustom8 && !String.IsNullOrEmpty(Custom8))
            {
                list.Add(new string[] { CustomFields.Instance.ProductCustomName8, Custom8 });
            }

            if (_EnableCustom9 && !String.IsNullOrEmpty(Custom9))
            {
                list.Add(new string[] { CustomFields.Instance.ProductCustomName9, Custom9 });
            }

            if (_EnableCustom10 && !String.IsNullOrEmpty(Custom10))
            {
                list.Add(new string[] { CustomFields.Instance.ProductCustomName10, Custom10 });
            }

            // This row is a one-element array with only a label, so anything reading these rows
            // must not assume every array has two entries.
            if (_EnableOnlyInStock && OnlyInStock == true)
            {
                list.Add(new string[] { "Only in-stock" });
            }

            return list;
        }

        /// <summary>
        /// Turns each filled criterion into a SimpleFilter made of a column name, a FilterProvider
        /// wrapping a filter method, and the value. The Enable flags are not read here, so a
        /// disabled criterion that still holds a value also filters. The column name is a string
        /// and must match the queried data; Show, for example, maps to "IsActive".
        /// </summary>
        public List<SimpleFilter> AddStandardSimpleFilters()
        {
            List<SimpleFilter> list = new List<SimpleFilter>();

            // -1 is the sentinel for "no active-state filter". Any other Show value, including the
            // Active default, adds the filter.
            if (( Show != -1))
            {
                list.Add( new SimpleFilter( "IsActive", new FilterProvider( EnumActive.FilterIsActiveShow), Show));
            }

            if (!Util.IsEmpty(Name))
            {
                // Name, Description, BarCode and the custom fields all use
                // Filters.FilterStringSpaceDelimited on the column of the same name.
                list.Add(new SimpleFilter("Name", new FilterProvider(Filters.FilterStringSpaceDelimited), Name));
            }

            if (!Util.IsEmpty(Description))
            {
                list.Add(new SimpleFilter("Description", new FilterProvider(Filters.FilterStringSpaceDelimited), Description));
            }

            if (ItemType != null)
            {
                list.Add(new SimpleFilter("ItemType", new FilterProvider(EnumItemTypeForFilters.FilterItemTypeForFilters), ItemType));
            }
            
            if (CategoryId != null)
            {
                // The category value is passed to Category.FilterNullableCategorySubtree rather
                // than a plain equality filter.
                list.Add(new SimpleFilter("CategoryId", new FilterProvider(Category.FilterNullableCategorySubtree), CategoryId));
            }
            
            if (DefaultPriceFrom != null)
            {
                // The price bounds become two independent filters on one column. For example, From
                // 10 and To 50 add two DefaultPrice entries, one using the From method and one
                // using the To method. Setting only one bound adds just that one entry.
                list.Add(new SimpleFilter("DefaultPrice", new FilterProvider(Filters.FilterNullableFromCriteria), DefaultPriceFrom));
            }
            if (DefaultPriceTo != null)
            {
                list.Add(new SimpleFilter("DefaultPrice", new FilterProvider(Filters.FilterNullableToCriteria), DefaultPriceTo));
            }

            if (!Util.IsEmpty(Custom1))
            {
                list.Add(new SimpleFilter("Custom1", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom1));
            }
            if (!Util.IsEmpty(Custom2))
            {
                list.Add(new SimpleFilter("Custom2", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom2));
            }
            if (!Util.IsEmpty(Custom3))
            {
                list.Add(new SimpleFilter("Custom3", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom3));
            }
            if (!Util.IsEmpty(Custom4))
            {
                list.Add(new SimpleFilter("Custom4", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom4));
            }
            if (!Util.IsEmpty(Custom5))
            {
                list.Add(new SimpleFilter("Custom5", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom5));
            }
            if (!Util.IsEmpty(Custom6))
            {
                list.Add(new SimpleFilter("Custom6", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom6));
            }
            if (!Util.IsEmpty(Custom7))
            {
                list.Add(new SimpleFilter("Custom7", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom7));
            }
            if (!Util.IsEmpty(Custom8))
            {
                list.Add(new SimpleFilter("Custom8", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom8));
            }
            if (!Util.IsEmpty(Custom9))
            {
                list.Add(new SimpleFilter("Custom9", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom9));
            }
            if (!Util.IsEmpty(Custom10))
            {
                list.Add(new SimpleFilter("Custom10", new FilterProvider(Filters.FilterStringSpaceDelimited), Custom10));
            }
            if (!Util.IsEmpty(BarCode))
            {
                list.Add(new SimpleFilter("BarCode", new FilterProvider(Filters.FilterStringSpaceDelimited), BarCode));
            }


            // HasValue is equivalent to the != null checks used above. The vendor id goes through
            // Filters.FilterInt32ZeroForNullableEqualsCriteria.
            if (LastVendorId.HasValue)
            {
                list.Add(new SimpleFilter("LastVendorId", new FilterProvider(Filters.FilterInt32ZeroForNullableEqualsCriteria), LastVendorId));
            }
            return list;
        }

    }
}
