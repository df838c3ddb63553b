/*
 * Holds one item's cached row as a read-only CSLA object. The internal constructor copies each
 * column from a NullableDataReader into protected fields, and the public properties expose them.
 * Identity rests on ProdId alone, which GetIdValue, GetHashCode and both Equals overloads use.
 * Category name, vendor name, type text and default-price currency are computed on each read
 * through other cache managers. HasPoUom tells ItemCacheListManager whether the purchase ratios
 * can be used for pricing.
 */
using System;
using System.Text;
using System.Data.Sql;
using System.Data.SqlClient;
using Csla;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    [Serializable]
    public class ItemCacheObject : ReadOnlyBase<ItemCacheObject>, IDisplayObject
    {
		protected int _ProdId;
		protected int _ItemType;
		protected int _CategoryId;
		/// <summary>
		/// String fields start as String.Empty, so an instance made with the parameterless
		/// constructor returns empty text rather than null until it is set.
		/// </summary>
		protected string _Name = String.Empty;
		protected string _Description = String.Empty;
		/// <summary>
		/// Nullable fields keep a missing value apart from zero; for example, a null DefaultPrice
		/// makes CurrencyDefaultPrice return null rather than a zero amount.
		/// </summary>
		protected Nullable<decimal> _DefaultPrice;
		protected string _Uom = String.Empty;
		protected string _BarCode = String.Empty;
		protected Nullable<decimal> _ProductWeight;
		protected bool _IsSellable;
		protected bool _IsPurchaseable;
		protected bool _IsActive;
		protected int _ItemTaxCodeId;
		protected string _SoUomName = String.Empty;
		/// <summary>
		/// Sales unit pair: GetConversionRate divides SoUomRatioStd by SoUomRatio for the unit
		/// named SoUomName and returns null when SoUomRatio is 0.
		/// </summary>
		protected decimal _SoUomRatioStd;
		protected decimal _SoUomRatio;
		protected string _PoUomName = String.Empty;
		/// <summary>
		/// Purchase unit pair with the same layout. ConvertToPriceByPoUom multiplies by
		/// PoUomRatioStd and divides by PoUomRatio, so 12 and 1 scale a unit price by 12.
		/// </summary>
		protected decimal _PoUomRatioStd;
		protected decimal _PoUomRatio;
		protected Nullable<int> _LastVendorId;
		protected Nullable<int> _PictureFileAttachmentId;
		protected string _Custom1 = String.Empty;
		protected string _Custom2 = String.Empty;
		protected string _Custom3 = String.Empty;
		protected string _Custom4 = String.Empty;
		protected string _Custom5 = String.Empty;
		protected string _Custom6 = String.Empty;
		protected string _Custom7 = String.Empty;
		protected string _Custom8 = String.Empty;
		protected string _Custom9 = String.Empty;
		protected string _Custom10 = String.Empty;
		protected Nullable<int> _BomChildren;
		/// <summary>
		/// GetDefaultLocation uses this only when it is greater than zero; a null or 0 falls
		/// through to the user and global defaults.
		/// </summary>
		protected Nullable<int> _DefaultLocationId;
		protected string _DefaultSublocation = String.Empty;
		protected Nullable<decimal> _ReorderQuantity;
		protected Nullable<decimal> _ProductLength;
		protected Nullable<decimal> _ProductWidth;
		protected Nullable<decimal> _ProductHeight;

        #region Properties

		public int ProdId
		{
			get { return _ProdId; }
			set { _ProdId = value;}
		}

		public int ItemType
		{
			get { return _ItemType; }
			set { _ItemType = value;}
		}

		public int CategoryId
		{
			get { return _CategoryId; }
			set { _CategoryId = value;}
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value;}
		}

		public string Description
		{
			get { return _Description; }
			set { _Description = value;}
		}

		public Nullable<decimal> DefaultPrice
		{
			get { return _DefaultPrice; }
			set { _DefaultPrice = value;}
		}

		public string Uom
		{
			get { return _Uom; }
			set { _Uom = value;}
		}

		public string BarCode
		{
			get { return _BarCode; }
			set { _BarCode = value;}
		}

		public Nullable<decimal> ProductWeight
		{
			get { return _ProductWeight; }
			set { _ProductWeight = value;}
		}

		public bool IsSellable
		{
			get { return _IsSellable; }
			set { _IsSellable = value;}
		}

		public bool IsPurchaseable
		{
			get { return _IsPurchaseable; }
			set { _IsPurchaseable = value;}
		}

		public bool IsActive
		{
			get { return _IsActive; }
			set { _IsActive = value;}
		}

		public int ItemTaxCodeId
		{
			get { return _ItemTaxCodeId; }
			set { _ItemTaxCodeId = value;}
		}

		public string SoUomName
		{
			get { return _SoUomName; }
			set { _SoUomName = value;}
		}

		public decimal SoUomRatioStd
		{
			get { return _SoUomRatioStd; }
			set { _SoUomRatioStd = value;}
		}

		public decimal SoUomRatio
		{
			get { return _SoUomRatio; }
			set { _SoUomRatio = value;}
		}

		public string PoUomName
		{
			get { return _PoUomName; }
			set { _PoUomName = value;}
		}

		public decimal PoUomRatioStd
		{
			get { return _PoUomRatioStd; }
			set { _PoUomRatioStd = value;}
		}

		public decimal PoUomRatio
		{
			get { return _PoUomRatio; }
			set { _PoUomRatio = value;}
		}

		public Nullable<int> LastVendorId
		{
			get { return _LastVendorId; }
			set { _LastVendorId = value;}
		}

		public Nullable<int> PictureFileAttachmentId
		{
			get { return _PictureFileAttachmentId; }
			set { _PictureFileAttachmentId = value;}
		}

		public string Custom1
		{
			get { return _Custom1; }
			set { _Custom1 = value;}
		}

		public string Custom2
		{
			get { return _Custom2; }
			set { _Custom2 = value;}
		}

		public string Custom3
		{
			get { return _Custom3; }
			set { _Custom3 = value;}
		}

		public string Custom4
		{
			get { return _Custom4; }
			set { _Custom4 = value;}
		}

		public string Custom5
		{
			get { return _Custom5; }
			set { _Custom5 = value;}
		}

		public string Custom6
		{
			get { return _Custom6; }
			set { _Custom6 = value;}
		}

		public string Custom7
		{
			get { return _Custom7; }
			set { _Custom7 = value;}
		}

		public string Custom8
		{
			get { return _Custom8; }
			set { _Custom8 = value;}
		}

		public string Custom9
		{
			get { return _Custom9; }
			set { _Custom9 = value;}
		}

		public string Custom10
		{
			get { return _Custom10; }
			set { _Custom10 = value;}
		}

		public Nullable<int> BomChildren
		{
			get { return _BomChildren; }
			set { _BomChildren = value;}
		}

		public Nullable<int> DefaultLocationId
		{
			get { return _DefaultLocationId; }
			set { _DefaultLocationId = value;}
		}

		public string DefaultSublocation
		{
			get { return _DefaultSublocation; }
			set { _DefaultSublocation = value;}
		}

		public Nullable<decimal> ReorderQuantity
		{
			get { return _ReorderQuantity; }
			set { _ReorderQuantity = value;}
		}

		public Nullable<decimal> ProductLength
		{
			get { return _ProductLength; }
			set { _ProductLength = value;}
		}

		public Nullable<decimal> ProductWidth
		{
			get { return _ProductWidth; }
			set { _ProductWidth = value;}
		}

		public Nullable<decimal> ProductHeight
		{
			get { return _ProductHeight; }
			set { _ProductHeight = value;}
		}

        #endregion

        #region Overridden methods

        /// <summary>
        /// Reports ProdId as the identity, matching Equals and GetHashCode.
        /// </summary>
        protected override object GetIdValue()
        {
            return _ProdId;
        }

        /// <summary>
        /// Duplicated hashcode to avoid warnings
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The id itself is the hash, so equal objects, which share ProdId, hash alike. ProdId
            // should not change while the object is a key in a hashed collection.
            return _ProdId;
        }


        /// <summary>
        /// Duplicated Equals method to avoid warnings
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(Object obj)
        {
            if (obj == null)
                return false;
            // as yields null for any other type, so comparing with a string or an unrelated object
            // returns false.
            ItemCacheObject p = obj as ItemCacheObject;
            if ((object)p == null)
                return false;
            // Only ProdId is compared, so two copies of one item loaded at different times are
            // equal even if their names or prices differ.
            return _ProdId == p._ProdId;

        }

        /// <summary>
        /// Typed overload that needs no cast. Casting p to object turns the null test into a
        /// reference check that no == operator can change.
        /// </summary>
        public bool Equals(ItemCacheObject p)
        {
            // If parameter is null return false:
            if ((object)p == null)
            {
                return false;
            }

            // Return true if the fields match:
            return _ProdId == p._ProdId; 
        }

        #endregion

		#region Constructors
		public ItemCacheObject()
		{}

		/// <summary>
		/// Fills every field from the current row of dr by column name. The query must therefore
		/// supply each named column with a type that matches the getter used here: ids and ratios
		/// use non-nullable getters, and optional values use the GetNullable variants.
		/// </summary>
		internal ItemCacheObject(NullableDataReader dr)
		{
				_ProdId = dr.GetInt32("ProdId");
				_ItemType = dr.GetInt32("ItemType");
				_CategoryId = dr.GetInt32("CategoryId");
				_Name = dr.GetString("Name");
				_Description = dr.GetString("Description");
				_DefaultPrice = dr.GetNullableDecimal("DefaultPrice");
				_Uom = dr.GetString("Uom");
				_BarCode = dr.GetString("BarCode");
				_ProductWeight = dr.GetNullableDecimal("ProductWeight");
				_IsSellable = dr.GetBoolean("IsSellable");
				_IsPurchaseable = dr.GetBoolean("IsPurchaseable");
				_IsActive = dr.GetBoolean("IsActive");
				_ItemTaxCodeId = dr.GetInt32("ItemTaxCodeId");
				_SoUomName = dr.GetString("SoUomName");
				_SoUomRatioStd = dr.GetDecimal("SoUomRatioStd");
				_SoUomRatio = dr.GetDecimal("SoUomRatio");
				_PoUomName = dr.GetString("PoUomName");
				_PoUomRatioStd = dr.GetDecimal("PoUomRatioStd");
				_PoUomRatio = dr.GetDecimal("PoUomRatio");
				_LastVendorId = dr.GetNullableInt32("LastVendorId");
				_PictureFileAttachmentId = dr.GetNullableInt32("PictureFileAttachmentId");
				_Custom1 = dr.GetString("Custom1");
				_Custom2 = dr.GetString("Custom2");
				_Custom3 = dr.GetString("Custom3");
				_Custom4 = dr.GetString("Custom4");
				_Custom5 = dr.GetString("Custom5");
				_Custom6 = dr.GetString("Custom6");
				_Custom7 = dr.GetString("Custom7");
				_Custom8 = dr.GetString("Custom8");
				_Custom9 = dr.GetString("Custom9");
				_Custom10 = dr.GetString("Custom10");
				_BomChildren = dr.GetNullableInt32("BomChildren");
				_DefaultLocationId = dr.GetNullableInt32("DefaultLocationId");
				_DefaultSublocation = dr.GetString("DefaultSublocation");
				_ReorderQuantity = dr.GetNullableDecimal("ReorderQuantity");
				_ProductLength = dr.GetNullableDecimal("ProductLength");
				_ProductWidth = dr.GetNullableDecimal("ProductWidth");
				_ProductHeight = dr.GetNullableDecimal("ProductHeight");
		}
		#endregion

        #region IDisplayObject Members

        /// <summary>
        /// The explicit IDisplayObject members return Name and ProdId, so display code sees the
        /// same text as ToString.
        /// </summary>
        string IDisplayObject.Name
        {
            get { return Name; }
        }

        /// <summary>
        /// Returns Name, so the item shows as its name wherever it is turned into text.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }


        int IDisplayObject.IdObject
        {
            get { return ProdId; }
        }

        #endregion

        /// <summary>
        /// Not stored on the object; each read asks the category cache to translate CategoryId, so
        /// the result reflects that cache at the time of the call.
        /// </summary>
        public string CategoryName
        {
            get
            {
                return CategoryCacheListManager.Instance.GetCategoryName(CategoryId);
            }
        }

        /// <summary>
        /// Also resolved on each read, through the vendor cache, passing LastVendorId even when it
        /// is null.
        /// </summary>
        public string LastVendorName
        {
            get
            {
                return VendorListCacheListManager.Instance.GetVendorName(LastVendorId);
            }
        }

        public string ItemTypeName
        {
            get
            {
                return EnumItemType.GetEnumDisplay(ItemType);
            }
        }

        /// <summary>
        /// True only when a purchase unit name is set and both ratios are nonzero; PoUomName "box"
        /// with PoUomRatio 0 gives false. ConvertToPriceByPoUom relies on this before dividing by
        /// PoUomRatio.
        /// </summary>
        public bool HasPoUom()
        {
            return !String.IsNullOrEmpty(PoUomName) && PoUomRatio != 0 && PoUomRatioStd != 0;
        }

        public CurrencyValue CurrencyDefaultPrice
        {
            get {
                // No value is produced without a default pricing scheme or a DefaultPrice, so
                // GetDefaultPrice returns null in either case.
                if(null == GlobalDefaults.Instance.DefaultPricingSchemeId || null == DefaultPrice)
                    return null;

                // The currency comes from the global default pricing scheme, not from any per-item
                // setting, and a new CurrencyValue is built on every read.
                int CurrencyId = PricingSchemeCacheListManager.Instance.GetCurrencyId(GlobalDefaults.Instance.DefaultPricingSchemeId);
                return new CurrencyValue(CurrencyId, DefaultPrice.Value);
            }
        }
	}
}
