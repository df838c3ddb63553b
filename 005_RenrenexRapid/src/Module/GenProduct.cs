/*
 * Holds one product record as a CSLA editable root with four child collections (prices, BOM rows,
 * vendor items and attachment links) and moves it to and from SQL Server through stored
 * procedures. Each settable property compares the new value with its field and calls
 * PropertyHasChanged only on a real change, while IsValid and IsDirty also take in the four lists.
 * Save checks rights, runs GenDoBeforeSave on the client, hands the object to base.Save, then runs
 * GenDoAfterSave on the object that comes back. On the server, the insert and update bodies do
 * their work in this order: sync attachment links when UpdateAttachments is set, write the product
 * row, read back its id, timestamp, time and version, write the child lists, then delete the file
 * attachments queued by the sync. Version and MaxVersion decide whether a loaded older version may
 * be edited, deleted or saved.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;
using Csla.Validation;
using log4net;

namespace Renrenex.Rapid.Module
{
	#region Generated Code
	/// <summary>
    /// Product (editable root object).<br/>
    /// </summary>
		#endregion
    [Serializable]
	public class GenProduct : RenrenexBusinessBase<Product>, IRenrenexBusinessBase, IObjectWithAttachment, IObjectWithTimestamp, IObjectWithCategory
    {
		#region Business Methods
		#region Generated Code
        protected int _ProdId;
		#endregion
		/// <summary>
		/// The two true arguments mark the property as primary key and as identity for design-time
		/// data binding.
		/// </summary>
		[System.ComponentModel.DataObjectField(true, true)]
		public virtual int ProdId
		{
			get {
				return _ProdId;
			}
		}

        protected byte[] _Timestamp = new byte[8];
		#region Generated Code
        /// <summary>
        /// GenDoBeforeSave writes the logged-in user id straight into this field without
        /// PropertyHasChanged, so any value a caller sets through LastModUserId is replaced on
        /// every save.
        /// </summary>
        protected int _LastModUserId;
		#endregion
		/// <summary>
		/// Read-only to callers; only fetch, insert and update change it.
		/// </summary>
		public virtual byte[] Timestamp
		{
			get {
                return _Timestamp;
            }
		}
		#region Generated Code
		public virtual int LastModUserId
		{
			get {
				return _LastModUserId;

			}
			set {
				// Setting the same value again raises nothing and does not mark the object dirty;
				// every property below that calls PropertyHasChanged uses the same guard.
				if (_LastModUserId != value)
				{
					_LastModUserId = value;
					// In CSLA, PropertyHasChanged marks the object dirty, reruns the rules
					// registered under that property name and raises PropertyChanged, so this
					// string has to match the name used in AddBusinessRules.
					PropertyHasChanged("LastModUserId");
				}
			}
		}
		#endregion

		#region Code Added
		#endregion
		#region Generated Code
        protected SmartDate _LastModDttm;
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("LastModDttm"))
		#endregion
		#region Generated Code
		
		public virtual SmartDate LastModDttm
		{
			get {
				return _LastModDttm;

			}
			set {
				if (_LastModDttm != value)
				{
					_LastModDttm = value;
					PropertyHasChanged("LastModDttm");
				}
			}
		}
		#endregion

		#region Code Added
		#endregion
		#region Generated Code
        protected int _Version;
		#endregion
		public virtual int Version
		{
			get {
                return _Version;
            }
		}

		#region Generated Code
        protected int _ItemType;
		public virtual int ItemType
		{
			get {
				return _ItemType;

			}
			set {
				if (_ItemType != value)
				{
					_ItemType = value;
					PropertyHasChanged("ItemType");
				}
			}
		}
		#endregion

		#region Generated Code
        /// <summary>
        /// Name is required (StringRequired) and limited to 200 characters, and it starts as empty
        /// text, so a fresh product has a broken rule until a name is set.
        /// </summary>
        protected string _Name = string.Empty;
		public virtual string Name
		{
			get {
				return _Name;

			}
			set {
                // A null assignment is stored as empty text, so setting null and setting empty are
                // the same change; every string setter below does this.
                if (value == null) value = string.Empty;
				if (_Name != value)
				{
					_Name = value;
					PropertyHasChanged("Name");
				}
			}
		}
		#endregion

		#region Generated Code
        /// <summary>
        /// Unlike Name and BarCode, Description and Remarks have no length rule registered here.
        /// </summary>
        protected string _Description = string.Empty;
		public virtual string Description
		{
			get {
				return _Description;

			}
			set {
                if (value == null) value = string.Empty;
				if (_Description != value)
				{
					_Description = value;
					PropertyHasChanged("Description");
				}
			}
		}
		#endregion

		#region Generated Code
        protected string _Remarks = string.Empty;
		public virtual string Remarks
		{
			get {
				return _Remarks;

			}
			set {
                if (value == null) value = string.Empty;
				if (_Remarks != value)
				{
					_Remarks = value;
					PropertyHasChanged("Remarks");
				}
			}
		}
		#endregion

		#region Generated Code
        /// <summary>
        /// AddBusinessRules limits BarCode to 500 characters.
        /// </summary>
        protected string _BarCode = string.Empty;
		public virtual string BarCode
		{
			get {
				return _BarCode;

			}
			set {
                if (value == null) value = string.Empty;
				if (_BarCode != value)
				{
					_BarCode = value;
					PropertyHasChanged("BarCode");
				}
			}
		}
		#endregion

		#region Generated Code
        /// <summary>
        /// No rule covers CategoryId, so the default 0 passes validation and is sent as is.
        /// </summary>
        protected int _CategoryId;
		public virtual int CategoryId
		{
			get {
				return _CategoryId;

			}
			set {
				if (_CategoryId != value)
				{
					_CategoryId = value;
					PropertyHasChanged("CategoryId");
				}
			}
		}
		#endregion

		#region Generated Code
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("DefaultLocationId"))
		#endregion
		#region Generated Code
        protected int? _DefaultLocationId;
		
		public virtual int? DefaultLocationId
		{
			get {
				return _DefaultLocationId;

			}
			set {
				// Nullable<int>.Equals with two arguments resolves to object.Equals on the boxed
				// values, so null to null is no change while null to 5 is one; the other nullable
				// setters compare the same way.
				if (!Nullable<int>.Equals(_DefaultLocationId, value))
				{
					_DefaultLocationId = value;
					PropertyHasChanged("DefaultLocationId");
				}
			}
		}
		#endregion

		#region Generated Code
        /// <summary>
        /// AddBusinessRules limits DefaultSublocation to 100 characters.
        /// </summary>
        protected string _DefaultSublocation = string.Empty;
		public virtual string DefaultSublocation
		{
			get {
				return _DefaultSublocation;

			}
			set {
                if (value == null) value = string.Empty;
				if (_DefaultSublocation != value)
				{
					_DefaultSublocation = value;
					PropertyHasChanged("DefaultSublocation");
				}
			}
		}
		#endregion

		#region Generated Code
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("ReorderPoint"))
		#endregion
		#region Generated Code
        protected decimal? _ReorderPoint;
		
		/// <summary>
		/// Nullable decimal read with GetNullableDecimal. The DecimalPrecision rule is registered
		/// for it with 18 and 4, as for the pack, case and product size fields below.
		/// </summary>
		public virtual decimal? ReorderPoint
		{
			get {
				return _ReorderPoint;

			}
			set {
				if (!Nullable<decimal>.Equals(_ReorderPoint, value))
				{
					_ReorderPoint = value;
					PropertyHasChanged("ReorderPoint");
				}
			}
		}
		#endregion

		#region Generated Code
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("ReorderQuantity"))
		#endregion
		#region Generated Code
        protected decimal? _ReorderQuantity;
		
		public virtual decimal? ReorderQuantity
		{
			get {
				return _ReorderQuantity;

			}
			set {
				if (!Nullable<decimal>.Equals(_ReorderQuantity, value))
				{
					_ReorderQuantity = value;
					PropertyHasChanged("ReorderQuantity");
				}
			}
		}
		#endregion

		#region Generated Code
        /// <summary>
        /// AddBusinessRules limits Uom to 20 characters.
        /// </summary>
        protected string _Uom = string.Empty;
		public virtual string Uom
		{
			get {
				return _Uom;

			}
			set {
                if (value == null) value = string.Empty;
				if (_Uom != value)
				{
					_Uom = value;
					PropertyHasChanged("Uom");
				}
			}
		}
		#endregion

		#region Generated Code
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("MasterPackQty"))
		#endregion
		#region Generated Code
        protected decimal? _MasterPackQty;
		
		public virtual decimal? MasterPackQty
		{
			get {
				return _MasterPackQty;

			}
			set {
				if (!Nullable<decimal>.Equals(_MasterPackQty, value))
				{
					_MasterPackQty = value;
					PropertyHasChanged("MasterPackQty");
				}
			}
		}
		#endregion

		#region Generated Code
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("InnerPackQty"))
		#endregion
		#region Generated Code
        protected decimal? _InnerPackQty;
		
		public virtual decimal? InnerPackQty
		{
			get {
				return _InnerPackQty;

			}
			set {
				if (!Nullable<decimal>.Equals(_InnerPackQty, value))
				{
					_InnerPackQty = value;
					PropertyHasChanged("InnerPackQty");
				}
			}
		}
		#endregion

		#region Generated Code
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("CaseLength"))
		#endregion
		#region Generated Code
        protected decimal? _CaseLength;
		
		public virtual decimal? CaseLength
		{
			get {
				return _CaseLength;

			}
			set {
				if (!Nullable<decimal>.Equals(_CaseLength, value))
				{
					_CaseLength = value;
					PropertyHasChanged("CaseLength");
				}
			}
		}
		#endregion

		#region Generated Code
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("CaseWidth"))
		#endregion
		#region Generated Code
        protected decimal? _CaseWidth;
		
		public virtual decimal? CaseWidth
		{
			get {
				return _CaseWidth;

			}
			set {
				if (!Nullable<decimal>.Equals(_CaseWidth, value))
				{
					_CaseWidth = value;
					PropertyHasChanged("CaseWidth");
				}
			}
		}
		#endregion

		#region Generated Code
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("CaseHeight"))
		#endregion
		#region Generated Code
        protected decimal? _CaseHeight;
		
		public virtual decimal? CaseHeight
		{
			get {
				return _CaseHeight;

			}
			set {
				if (!Nullable<decimal>.Equals(_CaseHeight, value))
				{
					_CaseHeight = value;
					PropertyHasChanged("CaseHeight");
				}
			}
		}
		#endregion

		#region Generated Code
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("CaseWeight"))
		#endregion
		#region Generated Code
        protected decimal? _CaseWeight;
		
		public virtual decimal? CaseWeight
		{
			get {
				return _CaseWeight;

			}
			set {
				if (!Nullable<decimal>.Equals(_CaseWeight, value))
				{
					_CaseWeight = value;
					PropertyHasChanged("CaseWeight");
				}
			}
		}
		#endregion

		#region Generated Code
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("ProductLength"))
		#endregion
		#region Generated Code
        protected decimal? _ProductLength;
		
		/// <summary>
		/// ProductLength, ProductWidth, ProductHeight and ProductWeight follow the four Case
		/// fields: nullable, guarded against unchanged values and checked with the same 18, 4
		/// precision rule.
		/// </summary>
		public virtual decimal? ProductLength
		{
			get {
				return _ProductLength;

			}
			set {
				if (!Nullable<decimal>.Equals(_ProductLength, value))
				{
					_ProductLength = value;
					PropertyHasChanged("ProductLength");
				}
			}
		}
		#endregion

		#region Generated Code
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("ProductWidth"))
		#endregion
		#region Generated Code
        protected decimal? _ProductWidth;
		
		public virtual decimal? ProductWidth
		{
			get {
				return _ProductWidth;

			}
			set {
				if (!Nullable<decimal>.Equals(_ProductWidth, value))
				{
					_ProductWidth = value;
					PropertyHasChanged("ProductWidth");
				}
			}
		}
		#endregion

		#region Generated Code
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("ProductHeight"))
		#endregion
		#region Generated Code
        protected decimal? _ProductHeight;
		
		public virtual decimal? ProductHeight
		{
			get {
				return _ProductHeight;

			}
			set {
				if (!Nullable<decimal>.Equals(_ProductHeight, value))
				{
					_ProductHeight = value;
					PropertyHasChanged("ProductHeight");
				}
			}
		}
		#endregion

		#region Generated Code
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("ProductWeight"))
		#endregion
		#region Generated Code
        protected decimal? _ProductWeight;
		
		public virtual decimal? ProductWeight
		{
			get {
				return _ProductWeight;

			}
			set {
				if (!Nullable<decimal>.Equals(_ProductWeight, value))
				{
					_ProductWeight = value;
					PropertyHasChanged("ProductWeight");
				}
			}
		}
		#endregion

		#region Generated Code
        /// <summary>
        /// Custom1 to Custom5 get no value in SetStaticDefaultValues and no length rule, while
        /// Custom6 to Custom10 are also set to empty text there.
        /// </summary>
        protected string _Custom1 = string.Empty;
		public virtual string Custom1
		{
			get {
				return _Custom1;

			}
			set {
                if (value == null) value = string.Empty;
				if (_Custom1 != value)
				{
					_Custom1 = value;
					PropertyHasChanged("Custom1");
				}
			}
		}
		#endregion

		#region Generated Code
        protected string _Custom2 = string.Empty;
		public virtual string Custom2
		{
			get {
				return _Custom2;

			}
			set {
                if (value == null) value = string.Empty;
				if (_Custom2 != value)
				{
					_Custom2 = value;
					PropertyHasChanged("Custom2");
				}
			}
		}
		#endregion

		#region Generated Code
        protected string _Custom3 = string.Empty;
		public virtual string Custom3
		{
			get {
				return _Custom3;

			}
			set {
                if (value == null) value = string.Empty;
				if (_Custom3 != value)
				{
					_Custom3 = value;
					PropertyHasChanged("Custom3");
				}
			}
		}
		#endregion

		#region Generated Code
        protected string _Custom4 = string.Empty;
		public virtual string Custom4
		{
			get {
				return _Custom4;

			}
			set {
                if (value == null) value = string.Empty;
				if (_Custom4 != value)
				{
					_Custom4 = value;
					PropertyHasChanged("Custom4");
				}
			}
		}
		#endregion

		#region Generated Code
        protected string _Custom5 = string.Empty;
		public virtual string Custom5
		{
			get {
				return _Custom5;

			}
			set {
                if (value == null) value = string.Empty;
				if (_Custom5 != value)
				{
					_Custom5 = value;
					PropertyHasChanged("Custom5");
				}
			}
		}
		#endregion

		#region Generated Code
        protected int _ItemTaxCodeId;
		public virtual int ItemTaxCodeId
		{
			get {
				return _ItemTaxCodeId;

			}
			set {
				if (_ItemTaxCodeId != value)
				{
					_ItemTaxCodeId = value;
					PropertyHasChanged("ItemTaxCodeId");
				}
			}
		}
		#endregion

		#region Generated Code
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("LastVendorId"))
		#endregion
		#region Generated Code
        protected int? _LastVendorId;
		
		/// <summary>
		/// Nullable vendor id, read with GetNullableInt32; no rule checks it.
		/// </summary>
		public virtual int? LastVendorId
		{
			get {
				return _LastVendorId;

			}
			set {
				if (!Nullable<int>.Equals(_LastVendorId, value))
				{
					_LastVendorId = value;
					PropertyHasChanged("LastVendorId");
				}
			}
		}
		#endregion

		#region Generated Code
        /// <summary>
        /// The field starts false, but SetStaticDefaultValues sets it to true in the constructor,
        /// so new products start sellable; IsPurchaseable and IsActive get the same treatment.
        /// </summary>
        protected bool _IsSellable;
		public virtual bool IsSellable
		{
			get {
				return _IsSellable;

			}
			set {
				if (_IsSellable != value)
				{
					_IsSellable = value;
					PropertyHasChanged("IsSellable");
				}
			}
		}
		#endregion

		#region Generated Code
        protected bool _IsPurchaseable;
		public virtual bool IsPurchaseable
		{
			get {
				return _IsPurchaseable;

			}
			set {
				if (_IsPurchaseable != value)
				{
					_IsPurchaseable = value;
					PropertyHasChanged("IsPurchaseable");
				}
			}
		}
		#endregion

		#region Generated Code
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("DateIntroduced"))
		#endregion
		#region Generated Code
        protected SmartDate? _DateIntroduced;
		
		/// <summary>
		/// Nullable SmartDate that stays null on a new object until set. After a fetch it always
		/// holds a value, because ReadOwnData wraps the column in a new SmartDate.
		/// </summary>
		public virtual SmartDate? DateIntroduced
		{
			get {
				return _DateIntroduced;

			}
			set {
				// For two present values the comparison falls through to SmartDate's own Equals.
				if (!Nullable<SmartDate>.Equals(_DateIntroduced, value))
				{
					_DateIntroduced = value;
					PropertyHasChanged("DateIntroduced");
				}
			}
		}
		#endregion

		#region Generated Code
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("DateUpdated"))
		#endregion
		#region Generated Code
        protected SmartDate? _DateUpdated;
		
		public virtual SmartDate? DateUpdated
		{
			get {
				return _DateUpdated;

			}
			set {
				if (!Nullable<SmartDate>.Equals(_DateUpdated, value))
				{
					_DateUpdated = value;
					PropertyHasChanged("DateUpdated");
				}
			}
		}
		#endregion

		#region Generated Code
        protected bool _IsActive;
		public virtual bool IsActive
		{
			get {
				return _IsActive;

			}
			set {
				if (_IsActive != value)
				{
					_IsActive = value;
					PropertyHasChanged("IsActive");
				}
			}
		}
		#endregion

		#region Generated Code
        protected string _Custom6 = string.Empty;
		public virtual string Custom6
		{
			get {
				return _Custom6;

			}
			set {
                if (value == null) value = string.Empty;
				if (_Custom6 != value)
				{
					_Custom6 = value;
					PropertyHasChanged("Custom6");
				}
			}
		}
		#endregion

		#region Generated Code
        protected string _Custom7 = string.Empty;
		public virtual string Custom7
		{
			get {
				return _Custom7;

			}
			set {
                if (value == null) value = string.Empty;
				if (_Custom7 != value)
				{
					_Custom7 = value;
					PropertyHasChanged("Custom7");
				}
			}
		}
		#endregion

		#region Generated Code
        protected string _Custom8 = string.Empty;
		public virtual string Custom8
		{
			get {
				return _Custom8;

			}
			set {
                if (value == null) value = string.Empty;
				if (_Custom8 != value)
				{
					_Custom8 = value;
					PropertyHasChanged("Custom8");
				}
			}
		}
		#endregion

		#region Generated Code
        protected string _Custom9 = string.Empty;
		public virtual string Custom9
		{
			get {
				return _Custom9;

			}
			set {
                if (value == null) value = string.Empty;
				if (_Custom9 != value)
				{
					_Custom9 = value;
					PropertyHasChanged("Custom9");
				}
			}
		}
		#endregion

		#region Generated Code
        protected string _Custom10 = string.Empty;
		public virtual string Custom10
		{
			get {
				return _Custom10;

			}
			set {
                if (value == null) value = string.Empty;
				if (_Custom10 != value)
				{
					_Custom10 = value;
					PropertyHasChanged("Custom10");
				}
			}
		}
		#endregion

		#region Generated Code
		#endregion
		#region Code Generator Dependent Code
		// The declaration above may be modified to appropriately represent the property type. 
		// In that case then cannot use the simple PropertyHasChanged override declared below.
		// Instead, must use the one which overrides the later constructor:
		// PropertyHasChanged(new PropertyChangedEventArgs ("PictureFileAttachmentId"))
		#endregion
		#region Generated Code
        protected int? _PictureFileAttachmentId;
		
		/// <summary>
		/// A plain nullable id; the UpdateAttachments sync does not touch it, since that works only
		/// on ProductAttachmentList.
		/// </summary>
		public virtual int? PictureFileAttachmentId
		{
			get {
				return _PictureFileAttachmentId;

			}
			set {
				if (!Nullable<int>.Equals(_PictureFileAttachmentId, value))
				{
					_PictureFileAttachmentId = value;
					PropertyHasChanged("PictureFileAttachmentId");
				}
			}
		}
		#endregion

		#region Generated Code
        /// <summary>
        /// AddBusinessRules limits SoUomName and PoUomName to 10 characters.
        /// </summary>
        protected string _SoUomName = string.Empty;
		public virtual string SoUomName
		{
			get {
				return _SoUomName;

			}
			set {
                if (value == null) value = string.Empty;
				if (_SoUomName != value)
				{
					_SoUomName = value;
					PropertyHasChanged("SoUomName");
				}
			}
		}
		#endregion

		#region Generated Code
        /// <summary>
        /// Starts at 1 from SetStaticDefaultValues. The DecimalPrecision rule for this and the
        /// other three ratio fields uses 10 and 4 rather than 18 and 4.
        /// </summary>
        protected decimal _SoUomRatioStd;
		public virtual decimal SoUomRatioStd
		{
			get {
				return _SoUomRatioStd;

			}
			set {
				if (_SoUomRatioStd != value)
				{
					_SoUomRatioStd = value;
					PropertyHasChanged("SoUomRatioStd");
				}
			}
		}
		#endregion

		#region Generated Code
        protected decimal _SoUomRatio;
		public virtual decimal SoUomRatio
		{
			get {
				return _SoUomRatio;

			}
			set {
				if (_SoUomRatio != value)
				{
					_SoUomRatio = value;
					PropertyHasChanged("SoUomRatio");
				}
			}
		}
		#endregion

		#region Generated Code
        protected string _PoUomName = string.Empty;
		public virtual string PoUomName
		{
			get {
				return _PoUomName;

			}
			set {
                if (value == null) value = string.Empty;
				if (_PoUomName != value)
				{
					_PoUomName = value;
					PropertyHasChanged("PoUomName");
				}
			}
		}
		#endregion

		#region Generated Code
        protected decimal _PoUomRatioStd;
		public virtual decimal PoUomRatioStd
		{
			get {
				return _PoUomRatioStd;

			}
			set {
				if (_PoUomRatioStd != value)
				{
					_PoUomRatioStd = value;
					PropertyHasChanged("PoUomRatioStd");
				}
			}
		}
		#endregion

		#region Generated Code
        protected decimal _PoUomRatio;
		public virtual decimal PoUomRatio
		{
			get {
				return _PoUomRatio;

			}
			set {
				if (_PoUomRatio != value)
				{
					_PoUomRatio = value;
					PropertyHasChanged("PoUomRatio");
				}
			}
		}
		#endregion

        #region Generated Code
        /// <summary>
        /// -1 means no version limit: CanEditObject and CanDeleteObject compare Version with
        /// MaxVersion only when it is not -1, and NoNeedForSaving only when it is above 0.
        /// </summary>
        protected int _MaxVersion = -1;
        public virtual int MaxVersion
        {
            get
            {
                return _MaxVersion;
            }
            // No change event and no dirty marking here, so setting MaxVersion alone does not make
            // a product need saving.
            set
            {
                _MaxVersion = value;
            }
        }
        #endregion
		#region Custom Code
        /// <summary>
        /// Subclass hook. A non-null handler returned here is attached to
        /// ProductPriceList.ListChanged in the constructor and again after deserialization; the
        /// three hooks below work the same way for their lists.
        /// </summary>
        protected virtual System.ComponentModel.ListChangedEventHandler DoProductPriceListChangedHandler()
        {
            return null;
        }
        protected virtual System.ComponentModel.ListChangedEventHandler DoProductBomListChangedHandler()
        {
            return null;
        }
        protected virtual System.ComponentModel.ListChangedEventHandler DoProductVendorItemListChangedHandler()
        {
            return null;
        }
        protected virtual System.ComponentModel.ListChangedEventHandler DoProductAttachmentListChangedHandler()
        {
            return null;
        }
		#endregion

		#region Generated Code
        /// <summary>
        /// Each child list is created empty along with the object. Fetch and CloneFrom fill the
        /// existing instance, and this class never reassigns these fields, so handlers attached in
        /// the constructor stay on the live list.
        /// </summary>
        protected ProductPriceList _ProductPriceList = Renrenex.Rapid.Module.ProductPriceList.NewProductPriceList();
        public ProductPriceList ProductPriceList
        {
            get
            {
                return _ProductPriceList;
            }
        }
		#endregion

		#region Generated Code
        protected ProductBomList _ProductBomList = Renrenex.Rapid.Module.ProductBomList.NewProductBomList();
        public ProductBomList ProductBomList
        {
            get
            {
                return _ProductBomList;
            }
        }
		#endregion

		#region Generated Code
        protected ProductVendorItemList _ProductVendorItemList = Renrenex.Rapid.Module.ProductVendorItemList.NewProductVendorItemList();
        public ProductVendorItemList ProductVendorItemList
        {
            get
            {
                return _ProductVendorItemList;
            }
        }
		#endregion

		#region Generated Code
        protected ProductAttachmentList _ProductAttachmentList = Renrenex.Rapid.Module.ProductAttachmentList.NewProductAttachmentList();
        public ProductAttachmentList ProductAttachmentList
        {
            get
            {
                return _ProductAttachmentList;
            }
        }
		#endregion

		#region Generated Code
		[System.ComponentModel.BrowsableAttribute(true)]
        public override bool IsValid
		{
			get {
                // Valid only if the product's own rules and all four lists are valid. One broken
                // rule on a single price row makes the whole product invalid, and CSLA's Save
                // rejects an invalid object.
                return base.IsValid && _ProductPriceList.IsValid && _ProductBomList.IsValid && _ProductVendorItemList.IsValid && _ProductAttachmentList.IsValid;
			}
		}

        public override bool IsDirty
        {
            get
            {
                // Dirty if the root or any list is dirty. For a fetched product with MaxVersion
                // -1, an unchanged root with one edited vendor item gives true, and
                // NoNeedForSaving gives false.
                return base.IsDirty || _ProductPriceList.IsDirty || _ProductBomList.IsDirty || _ProductVendorItemList.IsDirty || _ProductAttachmentList.IsDirty;
            }
        }
		#endregion

		#region Code Added
		#endregion
		/// <summary>
		/// The attachments this product should be linked to after the next server-side save; null
		/// means leave the links as they are. UpdateAttachmentsBeforeSave uses it up and sets it
		/// back to null.
		/// </summary>
		private List<FileAttachment> _UpdateAttachments;

		public List<FileAttachment> UpdateAttachments
		{
			get { return _UpdateAttachments; }
			set 
			{ 
				// Reference comparison: assigning the same list instance raises nothing, but a new
				// list holding the same items counts as a change and marks the product dirty.
				if (_UpdateAttachments != value)
				{
					_UpdateAttachments = value;
					PropertyHasChanged("UpdateAttachments");
				}
			}
		}

		/// <summary>
		/// Runs from DoBeforeSaveServer before the product command, so the link changes made here
		/// are written when ProductAttachmentList is updated later in the same insert or update.
		/// </summary>
		protected virtual void UpdateAttachmentsBeforeSave(SqlConnection cn)
		{
			// Null means no attachment change was requested, and serverToDeleteAttachmentIds is
			// then left as it is.
			if (_UpdateAttachments == null) return;
			for (int i = 0; i < _UpdateAttachments.Count; ++i)
			{
				// Each FileAttachment is saved first and replaced by the object Save returns, so
				// attachments that were new carry their FileAttachmentId before the id comparisons
				// below.
				_UpdateAttachments[i] = _UpdateAttachments[i].Save();
			}

			// Starting a fresh delete queue here means UpdateAttachmentsAfterSave deletes only
			// what this pass unlinks.
			serverToDeleteAttachmentIds = new List<int>();
			// Walks backward because links are removed inside the loop, which keeps the indexes
			// still to visit valid. Example: with links to files 4 and 7 and an update list of 7
			// and 9, the link to 4 is removed and 4 is queued, the next loop adds a link for 9,
			// and 7 stays.
			for (int j = this.ProductAttachmentList.Count - 1; j >= 0; --j)
			{
				ProductAttachment item = this.ProductAttachmentList[j];
				bool match = false;
				foreach (FileAttachment attach in _UpdateAttachments)
				{
					if (attach.FileAttachmentId == item.FileAttachmentId)
					{
						match = true;
						break;
					}
				}
				if (!match)
				{
					// In CSLA a removed child is kept among the list's deleted items, and its row
					// is deleted when the list is updated. The file attachment id is queued so the
					// attachment record itself can go after that.
					ProductAttachmentList.Remove(item);
					serverToDeleteAttachmentIds.Add(item.FileAttachmentId);
				}
			}
			foreach (FileAttachment attach in _UpdateAttachments)
			{
				bool match = false;
				foreach (ProductAttachment item in this.ProductAttachmentList)
				{
					if (attach.FileAttachmentId == item.FileAttachmentId)
					{
						match = true;
						break;
					}
				}
				if (!match)
				{
					// New link row: it takes the product's current ProdId and the id of the
					// attachment saved above.
					ProductAttachment item = this.ProductAttachmentList.AddNew();
					item.ProdId = ProdId;
					item.FileAttachmentId = attach.FileAttachmentId;
				}
			}
            // Cleared so that a later save of the same object does not run the sync again.
            _UpdateAttachments = null;
		}

		/// <summary>
		/// Runs from DoAfterSaveServer after the product row and all four lists have been written,
		/// so the link rows are already gone when the attachment records they pointed to are
		/// deleted. The queue is emptied afterwards, so a second call does nothing.
		/// </summary>
		protected virtual void UpdateAttachmentsAfterSave(SqlConnection cn)
		{
			foreach (int fileAttachmentId in serverToDeleteAttachmentIds)
			{
				GenFileAttachment.DeleteFileAttachment(fileAttachmentId);
			}
			serverToDeleteAttachmentIds = new List<int>();
		}

		#endregion
		#region Validation Rules

		/// <summary>
		/// Builds one flat list: the product's own broken rules first, then each child's
		/// GetFullBrokenRules in the order prices, BOM rows, vendor items, attachments, so every
		/// problem can be shown together.
		/// </summary>
		public virtual List<BrokenRule> GetFullBrokenRules()
		{
			List<BrokenRule> result = new List<BrokenRule>();
			foreach (BrokenRule r in this.BrokenRulesCollection) { result.Add(r); }
			foreach (ProductPrice child in ProductPriceList)
				foreach (BrokenRule r in child.GetFullBrokenRules()) { result.Add(r); }
			foreach (ProductBom child in ProductBomList)
				foreach (BrokenRule r in child.GetFullBrokenRules()) { result.Add(r); }
			foreach (ProductVendorItem child in ProductVendorItemList)
				foreach (BrokenRule r in child.GetFullBrokenRules()) { result.Add(r); }
			foreach (ProductAttachment child in ProductAttachmentList)
				foreach (BrokenRule r in child.GetFullBrokenRules()) { result.Add(r); }
			return result;
		}

        /// <summary>
        /// Rules are registered by property name and must match the names passed to
        /// PropertyHasChanged; otherwise a change does not rerun its rule.
        /// </summary>
        protected override void AddBusinessRules()
        {
			// add the property validation rules
			base.ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Name", 200));
			base.ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("BarCode", 500));
			base.ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("DefaultSublocation", 100));
			base.ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("Uom", 20));
			base.ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("SoUomName", 10));
			base.ValidationRules.AddRule(CommonValidationRules.StringMaxLength, new CommonValidationRules.StringMaxLengthRuleArgs("PoUomName", 10));

			// Standard property rules
			base.ValidationRules.AddRule(CommonRules.StringRequired, "Name");

			// Each quantity, size and weight field is checked with DecimalPrecision using 18 and
			// 4; the four ratio fields below use 10 and 4.
			base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("ReorderPoint", 18, 4));
			base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("ReorderQuantity", 18, 4));
			base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("MasterPackQty", 18, 4));
			base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("InnerPackQty", 18, 4));
			base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("CaseLength", 18, 4));
			base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("CaseWidth", 18, 4));
			base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("CaseHeight", 18, 4));
			base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("CaseWeight", 18, 4));
			base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("ProductLength", 18, 4));
			base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("ProductWidth", 18, 4));
			base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("ProductHeight", 18, 4));
			base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("ProductWeight", 18, 4));
			base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("SoUomRatioStd", 10, 4));
			base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("SoUomRatio", 10, 4));
			base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("PoUomRatioStd", 10, 4));
			base.ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("PoUomRatio", 10, 4));
			// Called last, so subclass rules are added after the generated ones, including rules
			// for the same properties.
			DoAddCustomBusinessRules();
		}
		protected virtual void DoAddCustomBusinessRules()
		{
		}
		#endregion

        /// <summary>
        /// True when a save should be skipped: for a new object, for an unchanged one, or when an
        /// older version is loaded. Version 3 with MaxVersion 5 gives true even if dirty, while a
        /// MaxVersion of -1 or 0 never triggers the version case.
        /// </summary>
        public bool NoNeedForSaving()
        {
            return ((IsNew || !this.IsDirty || ( (MaxVersion > 0) && (Version != MaxVersion) )));
        }

		#region Authorization Rules
		/// <summary>
		/// No per-property rules are registered; access is decided by the Can methods below.
		/// </summary>
		protected override void AddAuthorizationRules()
		{
		}

		/// <summary>
		/// Always true, so the add branch in Save never throws.
		/// </summary>
		public virtual bool CanAddObject()
		{
			return true;
		}

		public virtual bool CanGetObject()
		{
			// Needs the product view right of the current session's principal.
			return Renrenex.Rapid.Base.CurrentSession.AppPrincipal.HasAccess(Renrenex.Rapid.Base.Security.AccessRights.INV_Product_View);
		}

		public virtual bool CanDeleteObject()
		{
			bool appPrincipalResult = true;
            // The version gate comes first and short-circuits: with MaxVersion -1 any version
            // passes, otherwise only the newest does. Version 5 of MaxVersion 5 passes, while
            // Version 4 fails before the right is looked up.
            appPrincipalResult = appPrincipalResult && (_MaxVersion == -1 || _MaxVersion == _Version);
            appPrincipalResult = appPrincipalResult && Renrenex.Rapid.Base.CurrentSession.AppPrincipal.HasAccess(Renrenex.Rapid.Base.Security.AccessRights.INV_Product_Edit);
			return appPrincipalResult;
		}

		public virtual bool CanEditObject()
		{
			bool appPrincipalResult = true;
            // Same two checks as CanDeleteObject with the same edit right, so editing and deleting
            // are granted together.
            appPrincipalResult = appPrincipalResult && (_MaxVersion == -1 || _MaxVersion == _Version);
            appPrincipalResult = appPrincipalResult && Renrenex.Rapid.Base.CurrentSession.AppPrincipal.HasAccess(Renrenex.Rapid.Base.Security.AccessRights.INV_Product_Edit);
			return appPrincipalResult;
		}
		#endregion

        /// <summary>
        /// CSLA uses this value as the object's identity, so every unsaved product reports 0 until
        /// the insert sets _ProdId.
        /// </summary>
        protected override object GetIdValue()
        {
            return _ProdId;
        }

		#region Factory Methods

		/// <summary>
		/// Deletes the specified Product.
		/// </summary>
		/// <param name="id"></param>
        public static void DeleteProduct(int id)
		{
            // The right is checked on Product.SecurityInstance, so no product is loaded before the
            // delete; the data portal then routes the Criteria to DataPortal_Delete.
            if (!Product.SecurityInstance.CanDeleteObject())
                throw new System.Security.SecurityException("User not authorized to remove Product");
            DataPortal.Delete(new Criteria(id));
		}

		/// <summary>
		/// The rights are checked in this order: delete, then add, then edit. Every object, new and
		/// deleted ones too, must also pass CanEditObject, so adding a product needs the edit right.
		/// </summary>
		public override Product Save()
		{
			// if this is a deletion, make sure this user has permission to do so
			if (this.IsDeleted && (!CanDeleteObject()))
			{
				throw new System.Security.SecurityException("User not authorized to remove a resource");
			}
			// if this a new object, make sure this user has permission to do so
			else if (this.IsNew && !CanAddObject())
			{
				throw new System.Security.SecurityException("User not authorized to add a resource");
			}
			// otherwise, make sure this user has permission to edit
			else if (!CanEditObject())
			{
				throw new System.Security.SecurityException("User not authorized to update a resource");
			}

			// Runs on this object before the data portal, so the stamped user id and the lists'
			// preparation are in whatever copy the portal sends on.
			GenDoBeforeSave();

			try
			{
                // The returned product can be another instance than this. Callers must keep the
                // returned one, and the after-save work runs on it, not on this.
                Product retVal = base.Save();

				retVal.GenDoAfterSave();
				return retVal;
			}
			catch (Csla.Validation.ValidationException ex)
			{
				// Attaches the object that failed validation so a handler can read its rules, for
				// example through GetFullBrokenRules; throw; keeps the original stack, and
				// GenDoAfterSave does not run.
				ex.Data["BusinessObject"] = this;
				throw;
			}
		}

		#endregion
		#region Data Access

		[System.NonSerialized]
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Product));

		[Serializable()]
		protected class Criteria : CriteriaBase
		{
			protected int _id;
			public int Id
			{
				get { return _id; }
			}
			protected int _version = -1;
			/// <summary>
			/// typeof(Product) tells the CSLA data portal which type to create and call for this
			/// criteria.
			/// </summary>
			public Criteria(int id) : base(typeof(Product))
			{
				_id = id;
			}
			public int Version
			{
				get { return _version; }
			}
			public Criteria(int id, int version) : base(typeof(Product))
			{
				_id = id;
				_version = version;
			}
		}

        /// <summary>
        /// File attachment ids unlinked by UpdateAttachmentsBeforeSave and deleted by
        /// UpdateAttachmentsAfterSave within the same server save; it lives in whichever copy of
        /// the object the server is saving.
        /// </summary>
        private List<int> serverToDeleteAttachmentIds = new List<int>();

		#region Generated Code

        /// <summary>
        /// Client-side preparation. It stamps the current user into the field, bypassing the
        /// setter, lets each list prepare against this product, and calls the subclass hook last,
        /// so the hook sees prepared lists.
        /// </summary>
        internal virtual void GenDoBeforeSave()
        {
            _LastModUserId = CurrentSession.LoggedInUserId;
            _ProductPriceList.GenDoBeforeSave(this);
            _ProductBomList.GenDoBeforeSave(this);
            _ProductVendorItemList.GenDoBeforeSave(this);
            _ProductAttachmentList.GenDoBeforeSave(this);
            DoBeforeSave();
        }
        /// <summary>
        /// Counterpart of GenDoBeforeSave, run on the object Save returned: the lists first, then
        /// DoAfterSave.
        /// </summary>
        internal virtual void GenDoAfterSave()
        {
            _ProductPriceList.GenDoAfterSave(this);
            _ProductBomList.GenDoAfterSave(this);
            _ProductVendorItemList.GenDoAfterSave(this);
            _ProductAttachmentList.GenDoAfterSave(this);
            DoAfterSave();
        }

        /// <summary>
        /// Subclass hook, called last by GenDoBeforeSave on the client side before the data portal.
        /// </summary>
        internal virtual void DoBeforeSave()
        {
            // can be overridden by derived class
        }
        /// <summary>
        /// Subclass hook, called last by GenDoAfterSave on the returned product.
        /// </summary>
        internal virtual void DoAfterSave()
        {
            // can be overridden by derived class

        }
        /// <summary>
        /// Copies another product's values and child lists into this one, including subclass data
        /// through DoCustomCloneFrom.
        /// </summary>
        public virtual void CloneFrom(Product source)
        {
            CloneFrom(source, true); // to bring in the child collections as well as the baseclass properties
        }
        /// <summary>
        /// Copies every data field except _ProdId, _Timestamp, _LastModUserId and _LastModDttm, so
        /// this object keeps its own identity and stamps. Fields are written directly, so no
        /// per-field PropertyChanged is raised and no rule runs yet.
        /// </summary>
        protected virtual void CloneFrom(Product source, bool doCustomCloneFrom)
        {
            _ItemType = source._ItemType;
            _Name = source._Name;
            _Description = source._Description;
            _Remarks = source._Remarks;
            _BarCode = source._BarCode;
            _CategoryId = source._CategoryId;
            _DefaultLocationId = source._DefaultLocationId;
            _DefaultSublocation = source._DefaultSublocation;
            _ReorderPoint = source._ReorderPoint;
            _ReorderQuantity = source._ReorderQuantity;
            _Uom = source._Uom;
            _MasterPackQty = source._MasterPackQty;
            _InnerPackQty = source._InnerPackQty;
            _CaseLength = source._CaseLength;
            _CaseWidth = source._CaseWidth;
            _CaseHeight = source._CaseHeight;
            _CaseWeight = source._CaseWeight;
            _ProductLength = source._ProductLength;
            _ProductWidth = source._ProductWidth;
            _ProductHeight = source._ProductHeight;
            _ProductWeight = source._ProductWeight;
            _Custom1 = source._Custom1;
            _Custom2 = source._Custom2;
            _Custom3 = source._Custom3;
            _Custom4 = source._Custom4;
            _Custom5 = source._Custom5;
            _ItemTaxCodeId = source._ItemTaxCodeId;
            _LastVendorId = source._LastVendorId;
            _IsSellable = source._IsSellable;
            _IsPurchaseable = source._IsPurchaseable;
            _DateIntroduced = source._DateIntroduced;
            _DateUpdated = source._DateUpdated;
            _IsActive = source._IsActive;
            _Custom6 = source._Custom6;
            _Custom7 = source._Custom7;
            _Custom8 = source._Custom8;
            _Custom9 = source._Custom9;
            _Custom10 = source._Custom10;
            _PictureFileAttachmentId = source._PictureFileAttachmentId;
            _SoUomName = source._SoUomName;
            _SoUomRatioStd = source._SoUomRatioStd;
            _SoUomRatio = source._SoUomRatio;
            _PoUomName = source._PoUomName;
            _PoUomRatioStd = source._PoUomRatioStd;
            _PoUomRatio = source._PoUomRatio;
            _MaxVersion = source._MaxVersion;
            _Version = source._Version;
			
            // One MarkDirty stands in for the skipped per-field change events, so the copied state
            // is written on the next Save.
            base.MarkDirty();
            _ProductPriceList.CloneFrom(source._ProductPriceList);
            _ProductBomList.CloneFrom(source._ProductBomList);
            _ProductVendorItemList.CloneFrom(source._ProductVendorItemList);
            _ProductAttachmentList.CloneFrom(source._ProductAttachmentList);
            // SetToVersion passes false here and so skips the subclass copy.
            if (doCustomCloneFrom) { DoCustomCloneFrom(source); }
            // Rules run once at the end, because the direct field writes above did not trigger
            // them.
            base.ValidationRules.CheckRules();
        }
        internal virtual void DoCustomCloneFrom(Product source)
        {
            // can be overridden by derived class
        }
		#endregion

        /// <summary>
        /// Attaches the subclass handler from DoGetPropertyChangedEventHandler, if there is one;
        /// called from the constructor and from OnDeserialized.
        /// </summary>
        protected virtual void AddPropertyChangedHandler()
        {
            PropertyChangedEventHandler DoPropertyChangedHandler = DoGetPropertyChangedEventHandler();
            if (DoPropertyChangedHandler != null)
            {
                PropertyChanged += DoPropertyChangedHandler;
            }
        }
		/// <summary>
		/// Returns null here, so no handler is attached unless a subclass overrides this.
		/// </summary>
		protected virtual PropertyChangedEventHandler DoGetPropertyChangedEventHandler()
		{
			return null;
		}

		/// <summary>
		/// Business.Module.Product constructor 
		/// Prevents another class from creating an instance of Product class.
		/// </summary>
		protected GenProduct()
		{
			// Defaults are set before any handler is attached and before CheckRules, so they raise
			// no events but are validated with everything else. These are virtual calls, so
			// subclass overrides run before the subclass constructor body.
			SetStaticDefaultValues();
            AddPropertyChangedHandler();
            #region Lists Changed Handlers
            // ParentProduct links each list back to this product; the cast fails if this object is
            // not a Product.
            this.ProductPriceList.ParentProduct = (Product)this;
            ListChangedEventHandler ProductPriceListChangedHandler = DoProductPriceListChangedHandler();
            if (ProductPriceListChangedHandler != null)
            {
                this.ProductPriceList.ListChanged += ProductPriceListChangedHandler;
            }
            this.ProductBomList.ParentProduct = (Product)this;
            ListChangedEventHandler ProductBomListChangedHandler = DoProductBomListChangedHandler();
            if (ProductBomListChangedHandler != null)
            {
                this.ProductBomList.ListChanged += ProductBomListChangedHandler;
            }
            this.ProductVendorItemList.ParentProduct = (Product)this;
            ListChangedEventHandler ProductVendorItemListChangedHandler = DoProductVendorItemListChangedHandler();
            if (ProductVendorItemListChangedHandler != null)
            {
                this.ProductVendorItemList.ListChanged += ProductVendorItemListChangedHandler;
            }
            this.ProductAttachmentList.ParentProduct = (Product)this;
            ListChangedEventHandler ProductAttachmentListChangedHandler = DoProductAttachmentListChangedHandler();
            if (ProductAttachmentListChangedHandler != null)
            {
                this.ProductAttachmentList.ListChanged += ProductAttachmentListChangedHandler;
            }
            #endregion
            // Runs all rules on the fresh object. With the empty default Name, StringRequired is
            // broken, so IsValid stays false until a name is set.
            base.ValidationRules.CheckRules();
		}

        /// <summary>
        /// Deserialization does not run the constructor, so the handler and parent wiring is
        /// repeated here. SetStaticDefaultValues and CheckRules are not called, so the values keep
        /// what came from the stream.
        /// </summary>
        protected override void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            AddPropertyChangedHandler();
            #region Lists Changed Handlers
            this.ProductPriceList.ParentProduct = (Product)this;
            ListChangedEventHandler ProductPriceListChangedHandler = DoProductPriceListChangedHandler();
            if (ProductPriceListChangedHandler != null)
            {
                this.ProductPriceList.ListChanged += ProductPriceListChangedHandler;
            }
            this.ProductBomList.ParentProduct = (Product)this;
            ListChangedEventHandler ProductBomListChangedHandler = DoProductBomListChangedHandler();
            if (ProductBomListChangedHandler != null)
            {
                this.ProductBomList.ListChanged += ProductBomListChangedHandler;
            }
            this.ProductVendorItemList.ParentProduct = (Product)this;
            ListChangedEventHandler ProductVendorItemListChangedHandler = DoProductVendorItemListChangedHandler();
            if (ProductVendorItemListChangedHandler != null)
            {
                this.ProductVendorItemList.ListChanged += ProductVendorItemListChangedHandler;
            }
            this.ProductAttachmentList.ParentProduct = (Product)this;
            ListChangedEventHandler ProductAttachmentListChangedHandler = DoProductAttachmentListChangedHandler();
            if (ProductAttachmentListChangedHandler != null)
            {
                this.ProductAttachmentList.ListChanged += ProductAttachmentListChangedHandler;
            }
            #endregion
        }
        /// <summary>
        /// Starting values for a new product: sellable, purchaseable and active, empty unit names,
        /// and all four unit ratios at 1. Fetch and CloneFrom overwrite them.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {
            _IsSellable = true;
            _IsPurchaseable = true;
            _IsActive = true;
            _Custom6 = @"";
            _Custom7 = @"";
            _Custom8 = @"";
            _Custom9 = @"";
            _Custom10 = @"";
            _SoUomName = @"";
            _SoUomRatioStd = 1m;
            _SoUomRatio = 1m;
            _PoUomName = @"";
            _PoUomRatioStd = 1m;
            _PoUomRatio = 1m;
        }
        /// <summary>
        /// Loads the given version of this product and copies it in without DoCustomCloneFrom,
        /// while ProdId, Timestamp and the last-mod fields stay this object's own. If the copied
        /// Version differs from a positive MaxVersion, say 3 of 5, CanEditObject is false and
        /// NoNeedForSaving is true.
        /// </summary>
        public void SetToVersion(int version, int maxVersion)
        {
            Product source = Product.GetProduct(_ProdId, version, maxVersion);
            CloneFrom(source, false);
        }
        /// <summary>
        /// Back to the unversioned state: Version 0 and MaxVersion -1, so the version gate in the
        /// Can methods passes again. Only the price and BOM lists are reset along with it.
        /// </summary>
        public void ResetVersion()
        {
            _Version = 0;
            _MaxVersion = -1;
            _ProductPriceList.ResetVersion();
            _ProductBomList.ResetVersion();
        }

        /// <summary>
        /// Marks each child of the four lists dirty, then the root, so IsDirty is true on the
        /// product and on every child.
        /// </summary>
        public void MarkAsDirty()
        {
            foreach (var child in this.ProductPriceList)
            {
                child.MarkAsDirty();
            }
            foreach (var child in this.ProductBomList)
            {
                child.MarkAsDirty();
            }
            foreach (var child in this.ProductVendorItemList)
            {
                child.MarkAsDirty();
            }
            foreach (var child in this.ProductAttachmentList)
            {
                child.MarkAsDirty();
            }
            base.MarkDirty();
        }
        /// <summary>
        /// Cleans every child first, then the root.
        /// </summary>
        public void MarkAsClean()
        {
            foreach (var child in this.ProductPriceList)
            {
                child.MarkAsClean();
            }
            foreach (var child in this.ProductBomList)
            {
                child.MarkAsClean();
            }
            foreach (var child in this.ProductVendorItemList)
            {
                child.MarkAsClean();
            }
            foreach (var child in this.ProductAttachmentList)
            {
                child.MarkAsClean();
            }
            // The flag swallows any OnUnknownPropertyChanged call that base.MarkClean makes, so
            // cleaning raises no refresh-all PropertyChanged; it is cleared right after.
            suppressUnknowPropertyChanged = true;
            base.MarkClean();
            suppressUnknowPropertyChanged = false;
        }
        /// <summary>
        /// True only while MarkAsClean is inside base.MarkClean.
        /// </summary>
        bool suppressUnknowPropertyChanged = false;
        protected override void OnUnknownPropertyChanged()
        {
            if (!suppressUnknowPropertyChanged)
            {
                base.OnUnknownPropertyChanged();
            }
        }

        #region SqlErrorParser

        /// <summary>
        /// Returns the instance of SqlErrorParser to use when handling SQL Server
        /// exceptions. You can override this method in sub-classes
        /// to return your custom version of SqlErrorParser class.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            // A shared default parser; override this method to map SQL Server errors another way.
            return SqlErrorParser.PublicInstance;
        }

        #endregion
        /// <summary>
        /// Called at the start of the insert and update bodies on the server connection, before the
        /// product command; the delete path does not call it.
        /// </summary>
        protected virtual void DoBeforeSaveServer(System.Data.SqlClient.SqlConnection cn)
        {
           
            UpdateAttachmentsBeforeSave(cn);
        }

        /// <summary>
        /// Called last in the insert and update bodies, after all four child lists have been
        /// written.
        /// </summary>
        protected virtual void DoAfterSaveServer(System.Data.SqlClient.SqlConnection cn)
        {
           
            UpdateAttachmentsAfterSave(cn);
        }

		#region Data Access - Create

		/// <summary>
		/// RunLocal makes the CSLA data portal run creation in the caller's process; no database
		/// call is made, only defaults and rules are applied.
		/// </summary>
		[RunLocal()]
		protected override void DataPortal_Create()
		{
			// can be overridden by subclass. This method should not be modified.

			DoSetDefaultValues();
			// Rules run after DoSetDefaultValues so that subclass defaults are validated too.
			base.ValidationRules.CheckRules();
		}
		/// <summary>
		/// Runs only for objects created through the data portal's create call, after the
		/// constructor has already applied SetStaticDefaultValues.
		/// </summary>
		public virtual void DoSetDefaultValues()
		{
			// can be overridden by subclass.
		}

		#endregion

		#region Data Access - Fetch


		/// <summary>
		/// Server-side load. A ServerReturnedException passes through, a SqlException is converted
		/// by the parser, and anything else is wrapped with its message. Rules run only after a
		/// successful load.
		/// </summary>
		protected virtual void DataPortal_Fetch(Criteria criteria)
		{
            try
            {
                DataPortal_FetchBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                    throw;
                // The parser builds the exception to throw from the SqlException and this object.
                if (ex is System.Data.SqlClient.SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
                else
                    throw new ServerReturnedException(ex.Message, ex);
            }

            base.ValidationRules.CheckRules();
		}

		protected virtual void DataPortal_FetchBody(Criteria criteria)
		{
			// The connection comes from ConnectionManager, and the manager is disposed when the
			// overload below returns.
			using (ConnectionManager cm = ConnectionManager.GetManager())
			{
				SqlConnection connection = cm.Connection;
				{
					DataPortal_FetchBody(criteria, connection);
				}
			}
		}

		#region Fetch Helper Method
		/// <summary>
		/// Reads the current row by column name, so column order does not matter but every name
		/// must exist. Nullable ints and decimals use the nullable getters, all other fields the
		/// plain ones.
		/// </summary>
		protected virtual void ReadOwnData(NullableDataReader dr)
		{
            this._ProdId = dr.GetInt32("ProdId");
            // Copies up to eight bytes of the Timestamp column into the existing array, starting
            // at offset 0.
            dr.GetBytes("Timestamp", 0L, this._Timestamp, 0, 8);
            this._Version = dr.GetInt32("Version");
            this._LastModUserId = dr.GetInt32("LastModUserId");
            this._LastModDttm = new SmartDate(dr.GetDateTime("LastModDttm"));
            this._ItemType = dr.GetInt32("ItemType");
            this._Name = dr.GetString("Name");
            this._Description = dr.GetString("Description");
            this._Remarks = dr.GetString("Remarks");
            this._BarCode = dr.GetString("BarCode");
            this._CategoryId = dr.GetInt32("CategoryId");
            this._DefaultLocationId = dr.GetNullableInt32("DefaultLocationId");
            this._DefaultSublocation = dr.GetString("DefaultSublocation");
            this._ReorderPoint = dr.GetNullableDecimal("ReorderPoint");
            this._ReorderQuantity = dr.GetNullableDecimal("ReorderQuantity");
            this._Uom = dr.GetString("Uom");
            this._MasterPackQty = dr.GetNullableDecimal("MasterPackQty");
            this._InnerPackQty = dr.GetNullableDecimal("InnerPackQty");
            this._CaseLength = dr.GetNullableDecimal("CaseLength");
            this._CaseWidth = dr.GetNullableDecimal("CaseWidth");
            this._CaseHeight = dr.GetNullableDecimal("CaseHeight");
            this._CaseWeight = dr.GetNullableDecimal("CaseWeight");
            this._ProductLength = dr.GetNullableDecimal("ProductLength");
            this._ProductWidth = dr.GetNullableDecimal("ProductWidth");
            this._ProductHeight = dr.GetNullableDecimal("ProductHeight");
            this._ProductWeight = dr.GetNullableDecimal("ProductWeight");
            this._Custom1 = dr.GetString("Custom1");
            this._Custom2 = dr.GetString("Custom2");
            this._Custom3 = dr.GetString("Custom3");
            this._Custom4 = dr.GetString("Custom4");
            this._Custom5 = dr.GetString("Custom5");
            this._ItemTaxCodeId = dr.GetInt32("ItemTaxCodeId");
            this._LastVendorId = dr.GetNullableInt32("LastVendorId");
            this._IsSellable = dr.GetBoolean("IsSellable");
            this._IsPurchaseable = dr.GetBoolean("IsPurchaseable");
            // Both nullable date fields always get a value here, whatever the column holds.
            this._DateIntroduced = new SmartDate(dr.GetDateTime("DateIntroduced"));
            this._DateUpdated = new SmartDate(dr.GetDateTime("DateUpdated"));
            this._IsActive = dr.GetBoolean("IsActive");
            this._Custom6 = dr.GetString("Custom6");
            this._Custom7 = dr.GetString("Custom7");
            this._Custom8 = dr.GetString("Custom8");
            this._Custom9 = dr.GetString("Custom9");
            this._Custom10 = dr.GetString("Custom10");
            this._PictureFileAttachmentId = dr.GetNullableInt32("PictureFileAttachmentId");
            this._SoUomName = dr.GetString("SoUomName");
            this._SoUomRatioStd = dr.GetDecimal("SoUomRatioStd");
            this._SoUomRatio = dr.GetDecimal("SoUomRatio");
            this._PoUomName = dr.GetString("PoUomName");
            this._PoUomRatioStd = dr.GetDecimal("PoUomRatioStd");
            this._PoUomRatio = dr.GetDecimal("PoUomRatio");
		}
		#endregion

		#region Fetch
		/// <summary>
		/// Reads five result sets from BASE_Product_Retrieve in a fixed order: the product row,
		/// then prices, BOM rows, vendor items and attachment links. The procedure must return them
		/// in exactly this order.
		/// </summary>
		protected virtual void DataPortal_FetchBody(Criteria criteria, SqlConnection cn)
		{
			using (SqlCommand cm = cn.CreateCommand())
			{
				cm.CommandType = CommandType.StoredProcedure;
				cm.CommandText = "BASE_Product_Retrieve";

				cm.Parameters.AddWithValue("@ProdId", criteria.Id);
				// A Version of 0 or the default -1 leaves out @Version; Criteria(12, 3) sends both
				// @ProdId 12 and @Version 3.
				if (criteria.Version > 0)
				{
					cm.Parameters.AddWithValue("@Version", criteria.Version);
				}
                using (NullableDataReader dr = new NullableDataReader(cm.ExecuteReader()))
                {
					dr.Read();
					ReadOwnData(dr);
                    // NextResult moves to the next result set before each list reads from the same
                    // reader.
                    dr.NextResult();
                    this._ProductPriceList.Fetch(dr);
                    // ParentProduct is set again after each Fetch so the link holds for the rows
                    // just loaded.
                    this._ProductPriceList.ParentProduct = (Product)this;
                    dr.NextResult();
                    this._ProductBomList.Fetch(dr);
                    this._ProductBomList.ParentProduct = (Product)this;
                    dr.NextResult();
                    this._ProductVendorItemList.Fetch(dr);
                    this._ProductVendorItemList.ParentProduct = (Product)this;
                    dr.NextResult();
                    this._ProductAttachmentList.Fetch(dr);
                    this._ProductAttachmentList.ParentProduct = (Product)this;
				}
			}
		}

		#endregion

		#endregion

		#region Data Access - Insert

        /// <summary>
        /// TransactionScope makes the CSLA data portal run the insert inside a System.Transactions
        /// scope, so the product row and the child list writes of this call commit or roll back
        /// together; errors are mapped as in the fetch.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Insert()
        {
            try
            {
                DataPortal_InsertBody();
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                    throw;
                if (ex is System.Data.SqlClient.SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
                else
                    throw new ServerReturnedException(ex.Message, ex);
            }
        }
        protected virtual void DataPortal_InsertBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection connection = cm.Connection;
                DataPortal_InsertBody(connection);
            }
        }
        /// <summary>
        /// Order matters: attachment sync first, then the product row, then the child lists with
        /// the new id, then the queued attachment deletions.
        /// </summary>
        protected virtual void DataPortal_InsertBody(SqlConnection cn)
        {
            DoBeforeSaveServer(cn);
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_Product_Create";


                    // Each column is added as a procedure parameter from its field and also handed
                    // to UsageTracker with the procedure and parameter name; this pair repeats for
                    // every column.
                    cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@LastModUserId", this.LastModUserId);


                    cm.Parameters.AddWithValue("@ItemType", _ItemType);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@ItemType", this.ItemType);


                    cm.Parameters.AddWithValue("@Name", _Name);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@Name", this.Name);


                    cm.Parameters.AddWithValue("@Description", _Description);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@Description", this.Description);


                    cm.Parameters.AddWithValue("@Remarks", _Remarks);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@Remarks", this.Remarks);


                    cm.Parameters.AddWithValue("@BarCode", _BarCode);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@BarCode", this.BarCode);


                    cm.Parameters.AddWithValue("@CategoryId", _CategoryId);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@CategoryId", this.CategoryId);


                    cm.Parameters.AddWithValue("@DefaultLocationId", _DefaultLocationId);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@DefaultLocationId", this.DefaultLocationId);


                    cm.Parameters.AddWithValue("@DefaultSublocation", _DefaultSublocation);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@DefaultSublocation", this.DefaultSublocation);


                    cm.Parameters.AddWithValue("@ReorderPoint", _ReorderPoint);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@ReorderPoint", this.ReorderPoint);


                    cm.Parameters.AddWithValue("@ReorderQuantity", _ReorderQuantity);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@ReorderQuantity", this.ReorderQuantity);


                    cm.Parameters.AddWithValue("@Uom", _Uom);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@Uom", this.Uom);


                    cm.Parameters.AddWithValue("@MasterPackQty", _MasterPackQty);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@MasterPackQty", this.MasterPackQty);


                    cm.Parameters.AddWithValue("@InnerPackQty", _InnerPackQty);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@InnerPackQty", this.InnerPackQty);


                    cm.Parameters.AddWithValue("@CaseLength", _CaseLength);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@CaseLength", this.CaseLength);


                    cm.Parameters.AddWithValue("@CaseWidth", _CaseWidth);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@CaseWidth", this.CaseWidth);


                    cm.Parameters.AddWithValue("@CaseHeight", _CaseHeight);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@CaseHeight", this.CaseHeight);


                    cm.Parameters.AddWithValue("@CaseWeight", _CaseWeight);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@CaseWeight", this.CaseWeight);


                    cm.Parameters.AddWithValue("@ProductLength", _ProductLength);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@ProductLength", this.ProductLength);


                    cm.Parameters.AddWithValue("@ProductWidth", _ProductWidth);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@ProductWidth", this.ProductWidth);


                    cm.Parameters.AddWithValue("@ProductHeight", _ProductHeight);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@ProductHeight", this.ProductHeight);


                    cm.Parameters.AddWithValue("@ProductWeight", _ProductWeight);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@ProductWeight", this.ProductWeight);


                    cm.Parameters.AddWithValue("@Custom1", _Custom1);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@Custom1", this.Custom1);


                    cm.Parameters.AddWithValue("@Custom2", _Custom2);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@Custom2", this.Custom2);


                    cm.Parameters.AddWithValue("@Custom3", _Custom3);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@Custom3", this.Custom3);


                    cm.Parameters.AddWithValue("@Custom4", _Custom4);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@Custom4", this.Custom4);


                    cm.Parameters.AddWithValue("@Custom5", _Custom5);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@Custom5", this.Custom5);


                    cm.Parameters.AddWithValue("@ItemTaxCodeId", _ItemTaxCodeId);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@ItemTaxCodeId", this.ItemTaxCodeId);


                    cm.Parameters.AddWithValue("@LastVendorId", _LastVendorId);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@LastVendorId", this.LastVendorId);


                    cm.Parameters.AddWithValue("@IsSellable", _IsSellable);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@IsSellable", this.IsSellable);


                    cm.Parameters.AddWithValue("@IsPurchaseable", _IsPurchaseable);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@IsPurchaseable", this.IsPurchaseable);


                    // An empty nullable is passed as is. Otherwise SmartDate.DBValue is sent,
                    // which in CSLA is DBNull for an empty date and the DateTime otherwise.
                    cm.Parameters.AddWithValue("@DateIntroduced", (!_DateIntroduced.HasValue ? (Object)_DateIntroduced : _DateIntroduced.Value.DBValue));
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@DateIntroduced", this.DateIntroduced);


                    cm.Parameters.AddWithValue("@DateUpdated", (!_DateUpdated.HasValue ? (Object)_DateUpdated : _DateUpdated.Value.DBValue));
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@DateUpdated", this.DateUpdated);


                    cm.Parameters.AddWithValue("@IsActive", _IsActive);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@IsActive", this.IsActive);


                    cm.Parameters.AddWithValue("@Custom6", _Custom6);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@Custom6", this.Custom6);


                    cm.Parameters.AddWithValue("@Custom7", _Custom7);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@Custom7", this.Custom7);


                    cm.Parameters.AddWithValue("@Custom8", _Custom8);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@Custom8", this.Custom8);


                    cm.Parameters.AddWithValue("@Custom9", _Custom9);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@Custom9", this.Custom9);


                    cm.Parameters.AddWithValue("@Custom10", _Custom10);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@Custom10", this.Custom10);


                    cm.Parameters.AddWithValue("@PictureFileAttachmentId", _PictureFileAttachmentId);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@PictureFileAttachmentId", this.PictureFileAttachmentId);


                    cm.Parameters.AddWithValue("@SoUomName", _SoUomName);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@SoUomName", this.SoUomName);


                    cm.Parameters.AddWithValue("@SoUomRatioStd", _SoUomRatioStd);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@SoUomRatioStd", this.SoUomRatioStd);


                    cm.Parameters.AddWithValue("@SoUomRatio", _SoUomRatio);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@SoUomRatio", this.SoUomRatio);


                    cm.Parameters.AddWithValue("@PoUomName", _PoUomName);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@PoUomName", this.PoUomName);


                    cm.Parameters.AddWithValue("@PoUomRatioStd", _PoUomRatioStd);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@PoUomRatioStd", this.PoUomRatioStd);


                    cm.Parameters.AddWithValue("@PoUomRatio", _PoUomRatio);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Create", "@PoUomRatio", this.PoUomRatio);

                    SqlParameter paramNew;

                // Four output parameters return what the database assigns: the new id, timestamp,
                // modification time and version.
                paramNew = new SqlParameter("@newId", SqlDbType.Int);
                paramNew.Direction = ParameterDirection.Output;
                cm.Parameters.Add(paramNew);

                paramNew = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                paramNew.Direction = ParameterDirection.Output;
                cm.Parameters.Add(paramNew);

                paramNew = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
                paramNew.Direction = ParameterDirection.Output;
                cm.Parameters.Add(paramNew);

                paramNew = new SqlParameter("@newVersion", SqlDbType.Int);
                paramNew.Direction = ParameterDirection.Output;
                cm.Parameters.Add(paramNew);

                cm.ExecuteNonQuery();

                    // Read back before the child lists are updated, so each list's Update receives
                    // this product with its new ProdId already set.
                    _ProdId = (int)cm.Parameters["@newId"].Value;

                    _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;

                    _LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);

                    _Version = (int)cm.Parameters["@newVersion"].Value;
            }
                // The child lists are written on the same connection, after the product row
                // exists.
                _ProductPriceList.Update(this, cn);
                _ProductBomList.Update(this, cn);
                _ProductVendorItemList.Update(this, cn);
                _ProductAttachmentList.Update(this, cn);
                DoAfterSaveServer(cn);
		}

		#endregion

		#region Data Access - Update

        /// <summary>
        /// Same transaction and error mapping as DataPortal_Insert, except that a
        /// Csla.DataPortalException is also rethrown unchanged instead of being wrapped.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_Update()
        {
            try
            {
                DataPortal_UpdateBody();
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException || ex is Csla.DataPortalException)
                    throw;
                if (ex is System.Data.SqlClient.SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
                else
                    throw new ServerReturnedException(ex.Message, ex);
            }
        }
        protected virtual void DataPortal_UpdateBody()
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection connection = cm.Connection;
                DataPortal_UpdateBody(connection);
            }
        }
        protected virtual void DataPortal_UpdateBody(SqlConnection cn)
        {
            DoBeforeSaveServer(cn);
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_Product_Update";


                    cm.Parameters.AddWithValue("@ProdId", _ProdId);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@ProdId", this.ProdId);


                    // The timestamp from the fetch or the last write goes back to the procedure;
                    // after the call it is replaced by @newTimestamp.
                    cm.Parameters.AddWithValue("@Timestamp", _Timestamp);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@Timestamp", this.Timestamp);


                    cm.Parameters.AddWithValue("@LastModUserId", _LastModUserId);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@LastModUserId", this.LastModUserId);


                    cm.Parameters.AddWithValue("@ItemType", _ItemType);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@ItemType", this.ItemType);


                    cm.Parameters.AddWithValue("@Name", _Name);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@Name", this.Name);


                    cm.Parameters.AddWithValue("@Description", _Description);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@Description", this.Description);


                    cm.Parameters.AddWithValue("@Remarks", _Remarks);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@Remarks", this.Remarks);


                    cm.Parameters.AddWithValue("@BarCode", _BarCode);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@BarCode", this.BarCode);


                    cm.Parameters.AddWithValue("@CategoryId", _CategoryId);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@CategoryId", this.CategoryId);


                    cm.Parameters.AddWithValue("@DefaultLocationId", _DefaultLocationId);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@DefaultLocationId", this.DefaultLocationId);


                    cm.Parameters.AddWithValue("@DefaultSublocation", _DefaultSublocation);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@DefaultSublocation", this.DefaultSublocation);


                    cm.Parameters.AddWithValue("@ReorderPoint", _ReorderPoint);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@ReorderPoint", this.ReorderPoint);


                    cm.Parameters.AddWithValue("@ReorderQuantity", _ReorderQuantity);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@ReorderQuantity", this.ReorderQuantity);


                    cm.Parameters.AddWithValue("@Uom", _Uom);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@Uom", this.Uom);


                    cm.Parameters.AddWithValue("@MasterPackQty", _MasterPackQty);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@MasterPackQty", this.MasterPackQty);


                    cm.Parameters.AddWithValue("@InnerPackQty", _InnerPackQty);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@InnerPackQty", this.InnerPackQty);


                    cm.Parameters.AddWithValue("@CaseLength", _CaseLength);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@CaseLength", this.CaseLength);


                    cm.Parameters.AddWithValue("@CaseWidth", _CaseWidth);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@CaseWidth", this.CaseWidth);


                    cm.Parameters.AddWithValue("@CaseHeight", _CaseHeight);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@CaseHeight", this.CaseHeight);


                    cm.Parameters.AddWithValue("@CaseWeight", _CaseWeight);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@CaseWeight", this.CaseWeight);


                    cm.Parameters.AddWithValue("@ProductLength", _ProductLength);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@ProductLength", this.ProductLength);


                    cm.Parameters.AddWithValue("@ProductWidth", _ProductWidth);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@ProductWidth", this.ProductWidth);


                    cm.Parameters.AddWithValue("@ProductHeight", _ProductHeight);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@ProductHeight", this.ProductHeight);


                    cm.Parameters.AddWithValue("@ProductWeight", _ProductWeight);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@ProductWeight", this.ProductWeight);


                    cm.Parameters.AddWithValue("@Custom1", _Custom1);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@Custom1", this.Custom1);


                    cm.Parameters.AddWithValue("@Custom2", _Custom2);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@Custom2", this.Custom2);


                    cm.Parameters.AddWithValue("@Custom3", _Custom3);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@Custom3", this.Custom3);


                    cm.Parameters.AddWithValue("@Custom4", _Custom4);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@Custom4", this.Custom4);


                    cm.Parameters.AddWithValue("@Custom5", _Custom5);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@Custom5", this.Custom5);


                    cm.Parameters.AddWithValue("@ItemTaxCodeId", _ItemTaxCodeId);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@ItemTaxCodeId", this.ItemTaxCodeId);


                    cm.Parameters.AddWithValue("@LastVendorId", _LastVendorId);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@LastVendorId", this.LastVendorId);


                    cm.Parameters.AddWithValue("@IsSellable", _IsSellable);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@IsSellable", this.IsSellable);


                    cm.Parameters.AddWithValue("@IsPurchaseable", _IsPurchaseable);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@IsPurchaseable", this.IsPurchaseable);


                    cm.Parameters.AddWithValue("@DateIntroduced", (!_DateIntroduced.HasValue ? (Object)_DateIntroduced : _DateIntroduced.Value.DBValue));
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@DateIntroduced", this.DateIntroduced);


                    cm.Parameters.AddWithValue("@DateUpdated", (!_DateUpdated.HasValue ? (Object)_DateUpdated : _DateUpdated.Value.DBValue));
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@DateUpdated", this.DateUpdated);


                    cm.Parameters.AddWithValue("@IsActive", _IsActive);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@IsActive", this.IsActive);


                    cm.Parameters.AddWithValue("@Custom6", _Custom6);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@Custom6", this.Custom6);


                    cm.Parameters.AddWithValue("@Custom7", _Custom7);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@Custom7", this.Custom7);


                    cm.Parameters.AddWithValue("@Custom8", _Custom8);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@Custom8", this.Custom8);


                    cm.Parameters.AddWithValue("@Custom9", _Custom9);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@Custom9", this.Custom9);


                    cm.Parameters.AddWithValue("@Custom10", _Custom10);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@Custom10", this.Custom10);


                    cm.Parameters.AddWithValue("@PictureFileAttachmentId", _PictureFileAttachmentId);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@PictureFileAttachmentId", this.PictureFileAttachmentId);


                    cm.Parameters.AddWithValue("@SoUomName", _SoUomName);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@SoUomName", this.SoUomName);


                    cm.Parameters.AddWithValue("@SoUomRatioStd", _SoUomRatioStd);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@SoUomRatioStd", this.SoUomRatioStd);


                    cm.Parameters.AddWithValue("@SoUomRatio", _SoUomRatio);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@SoUomRatio", this.SoUomRatio);


                    cm.Parameters.AddWithValue("@PoUomName", _PoUomName);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@PoUomName", this.PoUomName);


                    cm.Parameters.AddWithValue("@PoUomRatioStd", _PoUomRatioStd);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@PoUomRatioStd", this.PoUomRatioStd);


                    cm.Parameters.AddWithValue("@PoUomRatio", _PoUomRatio);
                    UsageTracker.Instance.QueueUpField("BASE_Product_Update", "@PoUomRatio", this.PoUomRatio);

                    SqlParameter paramNew;

                paramNew = new SqlParameter("@newTimestamp", SqlDbType.Timestamp);
                paramNew.Direction = ParameterDirection.Output;
                cm.Parameters.Add(paramNew);

                paramNew = new SqlParameter("@newLastModDttm", SqlDbType.DateTime);
                paramNew.Direction = ParameterDirection.Output;
                cm.Parameters.Add(paramNew);

                paramNew = new SqlParameter("@newVersion", SqlDbType.Int);
                paramNew.Direction = ParameterDirection.Output;
                cm.Parameters.Add(paramNew);

                cm.ExecuteNonQuery();

                    // The new timestamp, time and version replace the old ones, so a following
                    // update from this object sends the current stamp.
                    _Timestamp = (byte[])cm.Parameters["@newTimestamp"].Value;

                    _LastModDttm = new SmartDate((DateTime)cm.Parameters["@newLastModDttm"].Value);

                    _Version = (int)cm.Parameters["@newVersion"].Value;
            }
                _ProductPriceList.Update(this, cn);
                _ProductBomList.Update(this, cn);
                _ProductVendorItemList.Update(this, cn);
                _ProductAttachmentList.Update(this, cn);
                DoAfterSaveServer(cn);
		}

		#endregion

		#region Data Access - Delete
        /// <summary>
        /// Used when a product marked deleted is saved; it deletes by this object's _ProdId through
        /// the same path as DeleteProduct.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected override void DataPortal_DeleteSelf()
        {
            DataPortal_Delete(new Criteria(_ProdId));
        }

        /// <summary>
        /// Reached from DeleteProduct through the data portal or from DataPortal_DeleteSelf; errors
        /// are mapped as in the fetch.
        /// </summary>
        [Transactional(TransactionalTypes.TransactionScope)]
        protected virtual void DataPortal_Delete(Criteria criteria)
        {
            try
            {
                DataPortal_DeleteBody(criteria);
            }
            catch (Exception ex)
            {
                if (ex is ServerReturnedException)
                    throw;
                if (ex is System.Data.SqlClient.SqlException)
                    throw DataPortal_GetSqlErrorParser().ParseSqlException(ex as System.Data.SqlClient.SqlException, this);
                else
                    throw new ServerReturnedException(ex.Message, ex);
            }
        }
        protected virtual void DataPortal_DeleteBody(Criteria criteria)
        {
            using (ConnectionManager cm = ConnectionManager.GetManager())
            {
                SqlConnection connection = cm.Connection;
                DataPortal_DeleteBody(criteria, connection);
            }
        }
        protected virtual void DataPortal_DeleteBody(Criteria criteria, SqlConnection cn)
        {
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandType = CommandType.StoredProcedure;
                cm.CommandText = "BASE_Product_Delete";

                    cm.Parameters.AddWithValue("@ProdId", criteria.Id);
                cm.ExecuteNonQuery();
            }
        }

		#endregion

		#endregion
    }
}
