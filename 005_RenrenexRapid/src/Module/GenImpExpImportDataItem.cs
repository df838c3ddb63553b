/*
 * Holds the fields of one item row for import as plain values behind virtual get/set properties,
 * implementing IImpExpImportData. Construction runs the field initializers, which set every string
 * to empty, and then calls the virtual SetDefaultValues. That method sets both unit-of-measure
 * ratio pairs to 1 and IsActive to true. Every other non-nullable numeric field stays at 0, and
 * the nullable ones stay null. The setters store whatever they are given, without checks or
 * trimming.
 */
using System.Reflection;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;
using Csla.Data;

using System.Xml.Serialization;
using System.IO;
using System.Data.SqlClient;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Each property reads or writes only its own protected backing field. A subclass can therefore
    /// override one accessor, or set a field directly, without side effects on the other
    /// properties.
    /// </summary>
    public class GenImpExpImportDataItem : IImpExpImportData
    {

        #region Properties


        /// <summary>
        /// Non-nullable numeric fields hold 0 until set, so an unset CategoryId or UnitPrice cannot
        /// be told apart from an explicit 0.
        /// </summary>
        protected int _ItemType;

        protected int _CategoryId;

        /// <summary>
        /// Nullable fields start as null, which lets a caller tell an absent DefaultLocationId or
        /// DefaultLocationQuantity apart from a value of 0.
        /// </summary>
        protected int? _DefaultLocationId;

        protected decimal? _DefaultLocationQuantity;

        protected int _ItemTaxCodeId;

        protected decimal _UnitPrice;

        protected int? _LastVendorId;

        protected decimal _VendorPrice;

        protected int _CostingMethod;

        protected decimal _ManualCost;

        protected decimal _AverageCost;

        protected decimal _LastPurchaseCost;

        protected decimal? _ProductLength;

        protected decimal? _ProductWidth;

        protected decimal? _ProductHeight;

        protected decimal? _ProductWeight;

        /// <summary>
        /// The four ratio fields get their 1 from SetDefaultValues, not from initializers. An
        /// override of SetDefaultValues that neither calls the base method nor sets them leaves
        /// them at 0.
        /// </summary>
        protected decimal _SoUomRatio;

        protected decimal _SoUomRatioStd;

        protected decimal _PoUomRatio;

        protected decimal _PoUomRatioStd;

        protected decimal? _ReorderPoint;

        protected decimal? _ReorderQuantity;

        /// <summary>
        /// False by language default, but SetDefaultValues overwrites it with true, so a new item
        /// reads as active unless a caller sets otherwise.
        /// </summary>
        protected bool _IsActive;


        /// <summary>
        /// Maximum length of Item Name is 300.
        /// </summary>
        protected string _Name = string.Empty;

        /// <summary>
        /// Name starts as an empty string from its field initializer. Assigning null stores null,
        /// so readers cannot assume a non-null value after the setter has been used.
        /// </summary>
        public virtual string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        /// <summary>
        /// Maximum length of Description is 1000.
        /// </summary>
        protected string _Description = string.Empty;

        public virtual string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                _Description = value;
            }
        }

        /// <summary>
        /// Stored as a plain int with no range check; this class attaches no meaning to the values.
        /// </summary>
        public virtual int ItemType
        {
            get
            {
                return _ItemType;
            }
            set
            {
                _ItemType = value;
            }
        }

        public virtual int CategoryId
        {
            get
            {
                return _CategoryId;
            }
            set
            {
                _CategoryId = value;
            }
        }

        /// <summary>
        /// Maximum length of Bar Code is 150.
        /// </summary>
        protected string _BarCode = string.Empty;

        public virtual string BarCode
        {
            get
            {
                return _BarCode;
            }
            set
            {
                _BarCode = value;
            }
        }

        /// <summary>
        /// DefaultLocationId, DefaultSublocation and DefaultLocationQuantity are independent
        /// fields, and nothing here requires them to be set together.
        /// </summary>
        public virtual int? DefaultLocationId
        {
            get
            {
                return _DefaultLocationId;
            }
            set
            {
                _DefaultLocationId = value;
            }
        }

        /// <summary>
        /// Maximum length of Default Sublocation is 50.
        /// </summary>
        protected string _DefaultSublocation = string.Empty;

        public virtual string DefaultSublocation
        {
            get
            {
                return _DefaultSublocation;
            }
            set
            {
                _DefaultSublocation = value;
            }
        }

        public virtual decimal? DefaultLocationQuantity
        {
            get
            {
                return _DefaultLocationQuantity;
            }
            set
            {
                _DefaultLocationQuantity = value;
            }
        }

        public virtual int ItemTaxCodeId
        {
            get
            {
                return _ItemTaxCodeId;
            }
            set
            {
                _ItemTaxCodeId = value;
            }
        }

        public virtual decimal UnitPrice
        {
            get
            {
                return _UnitPrice;
            }
            set
            {
                _UnitPrice = value;
            }
        }

        /// <summary>
        /// LastVendorId is nullable, unlike VendorPrice, which stays 0 if never set.
        /// </summary>
        public virtual int? LastVendorId
        {
            get
            {
                return _LastVendorId;
            }
            set
            {
                _LastVendorId = value;
            }
        }

        /// <summary>
        /// Maximum length of Vendor Product Code is 50.
        /// </summary>
        protected string _VendorProductCode = string.Empty;

        public virtual string VendorProductCode
        {
            get
            {
                return _VendorProductCode;
            }
            set
            {
                _VendorProductCode = value;
            }
        }

        public virtual decimal VendorPrice
        {
            get
            {
                return _VendorPrice;
            }
            set
            {
                _VendorPrice = value;
            }
        }

        /// <summary>
        /// CostingMethod is a plain int kept alongside ManualCost, AverageCost and
        /// LastPurchaseCost. This class does not pick or compute one cost from the others.
        /// </summary>
        public virtual int CostingMethod
        {
            get
            {
                return _CostingMethod;
            }
            set
            {
                _CostingMethod = value;
            }
        }

        public virtual decimal ManualCost
        {
            get
            {
                return _ManualCost;
            }
            set
            {
                _ManualCost = value;
            }
        }

        public virtual decimal AverageCost
        {
            get
            {
                return _AverageCost;
            }
            set
            {
                _AverageCost = value;
            }
        }

        public virtual decimal LastPurchaseCost
        {
            get
            {
                return _LastPurchaseCost;
            }
            set
            {
                _LastPurchaseCost = value;
            }
        }

        public virtual decimal? ProductLength
        {
            get
            {
                return _ProductLength;
            }
            set
            {
                _ProductLength = value;
            }
        }

        public virtual decimal? ProductWidth
        {
            get
            {
                return _ProductWidth;
            }
            set
            {
                _ProductWidth = value;
            }
        }

        public virtual decimal? ProductHeight
        {
            get
            {
                return _ProductHeight;
            }
            set
            {
                _ProductHeight = value;
            }
        }

        public virtual decimal? ProductWeight
        {
            get
            {
                return _ProductWeight;
            }
            set
            {
                _ProductWeight = value;
            }
        }

        /// <summary>
        /// Maximum length of Uom is 30.
        /// </summary>
        protected string _Uom = string.Empty;

        public virtual string Uom
        {
            get
            {
                return _Uom;
            }
            set
            {
                _Uom = value;
            }
        }

        /// <summary>
        /// Maximum length of So Uom Name is 30.
        /// </summary>
        protected string _SoUomName = string.Empty;

        public virtual string SoUomName
        {
            get
            {
                return _SoUomName;
            }
            set
            {
                _SoUomName = value;
            }
        }

        /// <summary>
        /// Starts at 1 through SetDefaultValues. SoUomRatio and SoUomRatioStd are stored
        /// separately, and neither is derived from the other or from Uom.
        /// </summary>
        public virtual decimal SoUomRatio
        {
            get
            {
                return _SoUomRatio;
            }
            set
            {
                _SoUomRatio = value;
            }
        }

        public virtual decimal SoUomRatioStd
        {
            get
            {
                return _SoUomRatioStd;
            }
            set
            {
                _SoUomRatioStd = value;
            }
        }

        /// <summary>
        /// Maximum length of Po Uom Name is 30.
        /// </summary>
        protected string _PoUomName = string.Empty;

        public virtual string PoUomName
        {
            get
            {
                return _PoUomName;
            }
            set
            {
                _PoUomName = value;
            }
        }

        /// <summary>
        /// Like the sales pair, this starts at 1 and is set independently of PoUomRatioStd and of
        /// the sales ratios.
        /// </summary>
        public virtual decimal PoUomRatio
        {
            get
            {
                return _PoUomRatio;
            }
            set
            {
                _PoUomRatio = value;
            }
        }

        public virtual decimal PoUomRatioStd
        {
            get
            {
                return _PoUomRatioStd;
            }
            set
            {
                _PoUomRatioStd = value;
            }
        }

        /// <summary>
        /// Maximum length of Remarks is 200.
        /// </summary>
        protected string _Remarks = string.Empty;

        public virtual string Remarks
        {
            get
            {
                return _Remarks;
            }
            set
            {
                _Remarks = value;
            }
        }

        /// <summary>
        /// ReorderPoint and ReorderQuantity are nullable, so either can be left unset without
        /// affecting the other.
        /// </summary>
        public virtual decimal? ReorderPoint
        {
            get
            {
                return _ReorderPoint;
            }
            set
            {
                _ReorderPoint = value;
            }
        }

        public virtual decimal? ReorderQuantity
        {
            get
            {
                return _ReorderQuantity;
            }
            set
            {
                _ReorderQuantity = value;
            }
        }

        /// <summary>
        /// Maximum length of Custom 1 is 50.
        /// </summary>
        protected string _Custom1 = string.Empty;

        public virtual string Custom1
        {
            get
            {
                return _Custom1;
            }
            set
            {
                _Custom1 = value;
            }
        }

        /// <summary>
        /// Maximum length of Custom 2 is 50.
        /// </summary>
        protected string _Custom2 = string.Empty;

        public virtual string Custom2
        {
            get
            {
                return _Custom2;
            }
            set
            {
                _Custom2 = value;
            }
        }

        /// <summary>
        /// Maximum length of Custom 3 is 50.
        /// </summary>
        protected string _Custom3 = string.Empty;

        public virtual string Custom3
        {
            get
            {
                return _Custom3;
            }
            set
            {
                _Custom3 = value;
            }
        }

        /// <summary>
        /// Maximum length of Custom 4 is 50.
        /// </summary>
        protected string _Custom4 = string.Empty;

        public virtual string Custom4
        {
            get
            {
                return _Custom4;
            }
            set
            {
                _Custom4 = value;
            }
        }

        /// <summary>
        /// Maximum length of Custom 5 is 50.
        /// </summary>
        protected string _Custom5 = string.Empty;

        public virtual string Custom5
        {
            get
            {
                return _Custom5;
            }
            set
            {
                _Custom5 = value;
            }
        }

        /// <summary>
        /// Maximum length of Custom 6 is 50.
        /// </summary>
        protected string _Custom6 = string.Empty;

        public virtual string Custom6
        {
            get
            {
                return _Custom6;
            }
            set
            {
                _Custom6 = value;
            }
        }

        /// <summary>
        /// Maximum length of Custom 7 is 50.
        /// </summary>
        protected string _Custom7 = string.Empty;

        public virtual string Custom7
        {
            get
            {
                return _Custom7;
            }
            set
            {
                _Custom7 = value;
            }
        }

        /// <summary>
        /// Maximum length of Custom 8 is 50.
        /// </summary>
        protected string _Custom8 = string.Empty;

        public virtual string Custom8
        {
            get
            {
                return _Custom8;
            }
            set
            {
                _Custom8 = value;
            }
        }

        /// <summary>
        /// Maximum length of Custom 9 is 50.
        /// </summary>
        protected string _Custom9 = string.Empty;

        public virtual string Custom9
        {
            get
            {
                return _Custom9;
            }
            set
            {
                _Custom9 = value;
            }
        }

        /// <summary>
        /// Maximum length of Custom 10 is 50.
        /// </summary>
        protected string _Custom10 = string.Empty;

        public virtual string Custom10
        {
            get
            {
                return _Custom10;
            }
            set
            {
                _Custom10 = value;
            }
        }

        /// <summary>
        /// Maximum length of Picture Path is 150.
        /// </summary>
        protected string _PicturePath = string.Empty;

        public virtual string PicturePath
        {
            get
            {
                return _PicturePath;
            }
            set
            {
                _PicturePath = value;
            }
        }

        /// <summary>
        /// Returns true on a newly constructed item because SetDefaultValues sets the backing field
        /// during construction.
        /// </summary>
        public virtual bool IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                _IsActive = value;
            }
        }

        #endregion


        /// <summary>
        /// Field initializers run first, then SetDefaultValues. Because the call is virtual, an
        /// override in a subclass runs before that subclass's constructor body, so the override
        /// must not depend on state that the body sets.
        /// </summary>
        public GenImpExpImportDataItem()
        {
            SetDefaultValues();
        }

        /// <summary>
        /// Worked example: a fresh instance has SoUomRatio, SoUomRatioStd, PoUomRatio and
        /// PoUomRatioStd all equal to 1, IsActive true, UnitPrice 0, DefaultLocationId null and
        /// every string empty. An override should call this method or set these fields itself, or
        /// the ratios stay at 0.
        /// </summary>
        protected virtual void SetDefaultValues()
        {
            // The two name assignments repeat the empty-string initializers, so they change
            // nothing on a fresh instance. They only matter if this method is called again after
            // the names were set.
            _SoUomName = "";
            _SoUomRatio = 1;
            _SoUomRatioStd = 1;
            _PoUomName = "";
            _PoUomRatio = 1;
            _PoUomRatioStd = 1;
            // Only Custom6 to Custom10 are reset here. Custom1 to Custom5 keep whatever they hold,
            // which matters if SetDefaultValues is called on an instance already in use.
            _Custom6 = "";
            _Custom7 = "";
            _Custom8 = "";
            _Custom9 = "";
            _Custom10 = "";
            _IsActive = true;
        }


    }
}
