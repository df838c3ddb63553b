/*
 * Holds one row of purchase-order detail report data: item, vendor, quantities, prices and
 * subtotals in home and purchase currency, dates, status and custom fields, plus a per-instance
 * negative id. Both constructors follow the same steps: take a fresh id from a shared static
 * counter, mark the object as a child, apply static defaults and run validation. The reader
 * constructor also calls Fetch, which copies each column into the protected backing fields and
 * marks the object as old. Each nullable amount is exposed three ways: a protected nullable
 * property, a public Nn value that turns null into 0, and a Str text form that StringUtil builds
 * from the raw field. Virtual hooks for rules, defaults, permissions and the purchase currency id
 * let subclasses change behaviour without editing this code.
 */
using System;
using System.Collections.Generic;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Data;
using Csla.Validation;

namespace Renrenex.Rapid.Module
{
    /// <summary>
    /// Marked serializable because CSLA copies business objects by serialization when it moves them
    /// through the data portal and when it takes undo snapshots.
    /// </summary>
    [Serializable]
    public class GenReportPurchaseOrderDetails : RenrenexBusinessBase<ReportPurchaseOrderDetails>, IRenrenexBusinessBase, IObjectWithCategory
    {
        #region Business Methods

        #region 有关类别的属性

        /// <summary>
        /// 获取品名的表现形式。
        /// </summary>
        public virtual string ItemName
        {
            get { return _ItemName; }
            set { _ItemName = value; }
        }

        /// <summary>
        /// 获取或设置品名详细说明。
        /// </summary>
        public virtual string ItemDescription
        {
            get { return _ItemDescription; }
            set { _ItemDescription = value; }
        }

        /// <summary>
        /// 获取或设置计量单位。
        /// </summary>
        public virtual string Uom
        {
            get { return _Uom; }
            set { _Uom = value; }
        }

        protected int _CategoryId;
        /// <summary>
        /// 获取或设置类别Id。
        /// </summary>
        public virtual int CategoryId
        {
            // 加上虚拟，确保生成的代码不会在应该为只读时却为读写
            get { return _CategoryId; }
            set { _CategoryId = value; }
        }

        /// <summary>
        /// 获取类别名。
        /// </summary>
        public string CategoryName
        {
            get
            {
                // The name is not stored on the object. It is looked up from the shared category
                // cache on every read, so it follows the current CategoryId and the cache's
                // current contents.
                return CategoryCacheListManager.Instance.GetCategoryName(CategoryId);
            }
        }

        /// <summary>
        /// 获取类别排序，各类别名称的排序。
        /// </summary>
        public int CategoryOrder
        {
            get
            {
                // The ordinal comes from Category.CategoryIdToOrdinalMapping. The 0 passed here is
                // the fallback for a CategoryId that has no entry in the mapping.
                return Category.CategoryIdToOrdinalMapping.GetWithDefault(CategoryId, 0);
            }
        }

        /// <summary>
        /// 获取字符串格式的类别排序。
        /// </summary>
        public string StrCategoryOrder
        {
            get
            {
                // "D8" pads the number with zeros to eight digits, so 9 becomes "00000009" and 42
                // becomes "00000042". Text comparison then agrees with numeric order for
                // non-negative orders of up to eight digits, whereas plain "9" would sort after
                // "42".
                return CategoryOrder.ToString("D8");
            }
        }

        #endregion 有关类别的属性



        /// <summary>
        /// 获取或设置供应商名称。
        /// </summary>
        public virtual string VendorName
        {
            get { return _VendorName; }
            set { _VendorName = value; }
        }

        /// <summary>
        /// 获取或设置付款条款。
        /// </summary>
        public virtual string PaymentTerms
        {
            get { return _PaymentTerms; }
            set { _PaymentTerms = value; }
        }

        /// <summary>
        /// 获取或设置供应商订单编号。
        /// </summary>
        public virtual string VendorOrderNumber
        {
            get { return _VendorOrderNumber; }
            set { _VendorOrderNumber = value; }
        }

        /// <summary>
        /// 获取或设置订单数量，以库存计量单位计。
        /// </summary>
        protected virtual decimal? Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; }
        }

        /// <summary>
        /// 获取订单数量。建议使用NnQuantity，不查DB导致null。
        /// </summary>
        public decimal NnQuantity
        {
            get
            {
                // A database NULL becomes 0 here. For example, a row with a NULL Quantity gives 0,
                // while StrQuantity receives the raw null and leaves its handling to StringUtil.
                return Quantity ?? 0;
            }
        }

        /// <summary>
        /// 获取字符串格式的订单数量。
        /// </summary>
        public virtual string StrQuantity
        {
            get
            {
                // Passes the raw nullable field together with Uom, so how a null quantity is
                // rendered depends only on StringUtil.GetUomQuantity.
                return StringUtil.GetUomQuantity(Uom, _Quantity);
            }
        }

        /// <summary>
        /// 获取或设置公司本位币单价。
        /// </summary>
        protected virtual decimal? CuHUnitPrice
        {
            get { return _CuHUnitPrice; }
            set { _CuHUnitPrice = value; }
        }

        /// <summary>
        /// 获取公司本位币单价。建议使用NnCuHUnitPrice，不查DB导致null。
        /// </summary>
        public decimal NnCuHUnitPrice
        {
            get
            {
                return CuHUnitPrice ?? 0;
            }
        }

        /// <summary>
        /// 获取字符串格式的公司本位币单价。
        /// </summary>
        public virtual string StrCuHUnitPrice
        {
            get
            {
                // Home-currency strings are formatted without a currency id. The purchase-currency
                // strings below instead pass GetDefaultForeignCurrencyId().
                return StringUtil.GetCurrencyFigureAndRound(_CuHUnitPrice);
            }
        }

        /// <summary>
        /// 获取或设置采购币别单价。
        /// </summary>
        protected virtual decimal? CuFUnitPrice
        {
            get { return _CuFUnitPrice; }
            set { _CuFUnitPrice = value; }
        }

        /// <summary>
        /// 获取采购币别单价。建议使用NnCuFUnitPrice，不查DB导致null。
        /// </summary>
        public decimal NnCuFUnitPrice
        {
            get
            {
                return CuFUnitPrice ?? 0;
            }
        }

        /// <summary>
        /// 获取字符串格式的采购币别单价。
        /// </summary>
        public virtual string StrCuFUnitPrice
        {
            get
            {
                // Overriding GetDefaultForeignCurrencyId changes how both this unit price and
                // StrCuFSubtotal are formatted, because both take their currency from that method.
                return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFUnitPrice);
            }
        }

        /// <summary>
        /// 获取或设置公司本位币金额。
        /// </summary>
        protected virtual decimal? CuHSubtotal
        {
            get { return _CuHSubtotal; }
            set { _CuHSubtotal = value; }
        }

        /// <summary>
        /// 获取公司本位币金额。建议使用NnCuHSubtotal，不查DB导致null。
        /// </summary>
        public decimal NnCuHSubtotal
        {
            get
            {
                return CuHSubtotal ?? 0;
            }
        }

        /// <summary>
        /// 获取字符串格式的公司本位币金额。
        /// </summary>
        public virtual string StrCuHSubtotal
        {
            get
            {
                return StringUtil.GetCurrencyFigureAndRound(_CuHSubtotal);
            }
        }

        /// <summary>
        /// 获取或设置采购币别金额。
        /// </summary>
        protected virtual decimal? CuFSubtotal
        {
            get { return _CuFSubtotal; }
            set { _CuFSubtotal = value; }
        }

        /// <summary>
        /// 获取采购币别金额。建议使用NnCuFSubtotal，不查DB导致null。
        /// </summary>
        public decimal NnCuFSubtotal
        {
            get
            {
                return CuFSubtotal ?? 0;
            }
        }

        /// <summary>
        /// 获取字符串格式的采购币别金额。
        /// </summary>
        public virtual string StrCuFSubtotal
        {
            get
            {
                return StringUtil.GetCurrencyFigure(GetDefaultForeignCurrencyId(), _CuFSubtotal);
            }
        }
        
        /// <summary>
        /// 获取或设置采购货币Ｉｄ。
        /// </summary>
        public virtual int CurrencyId
        {
            get { return _CurrencyId; }
            set { _CurrencyId = value; }
        }
        
        /// <summary>
        /// 获取或设置汇率。
        /// </summary>
        public virtual decimal ExchangeRate
        {
            get { return _ExchangeRate; }
            set { _ExchangeRate = value; }
        }
        
        /// <summary>
        /// 获取或设置订购日期。
        /// </summary>
        public virtual SmartDate OrderDate
        {
            get { return _OrderDate; }
            set { _OrderDate = value; }
        }

        /// <summary>
        /// 获取字符串格式的订购日期。
        /// </summary>
        public virtual string StrOrderDate
        {
            get
            {
                return StringUtil.GetFormattedDate(_OrderDate);
            }
        }

        /// <summary>
        /// 获取请求交期。
        /// </summary>
        protected virtual SmartDate? RequestShipDate
        {
            get { return _RequestShipDate; }
            set { _RequestShipDate = value; }
        }

        /// <summary>
        /// 获取字符串格式的请求交期。
        /// </summary>
        public virtual string StrRequestShipDate
        {
            get
            {
                return StringUtil.GetFormattedDate(_RequestShipDate);
            }
        }

        /// <summary>
        /// 获取或设置订单编号。
        /// </summary>
        public virtual string OrderNumber
        {
            get { return _OrderNumber; }
            set { _OrderNumber = value; }
        }
        
        /// <summary>
        /// 获取或设置采购状态。
        /// </summary>
        public virtual int OrderStatus
        {
            get { return _OrderStatus; }
            set { _OrderStatus = value; }
        }
        
        /// <summary>
        /// 获取或设置存放地点。
        /// </summary>
        public virtual string Location
        {
            get { return _Location; }
            set { _Location = value; }
        }
        
        /// <summary>
        /// 获取或设置品名的自定义字段 Custom1。
        /// </summary>
        public virtual string ProductCustom1
        {
            get { return _ProductCustom1; }
            set { _ProductCustom1 = value; }
        }
        
        /// <summary>
        /// 获取或设置品名的自定义字段 Custom2。
        /// </summary>
        public virtual string ProductCustom2
        {
            get { return _ProductCustom2; }
            set { _ProductCustom2 = value; }
        }
        
        /// <summary>
        /// 获取或设置品名的自定义字段 Custom3。
        /// </summary>
        public virtual string ProductCustom3
        {
            get { return _ProductCustom3; }
            set { _ProductCustom3 = value; }
        }
        
        /// <summary>
        /// 获取或设置品名的自定义字段 Custom4。
        /// </summary>
        public virtual string ProductCustom4
        {
            get { return _ProductCustom4; }
            set { _ProductCustom4 = value; }
        }
        
        /// <summary>
        /// 获取或设置品名的自定义字段 Custom5。
        /// </summary>
        public virtual string ProductCustom5
        {
            get { return _ProductCustom5; }
            set { _ProductCustom5 = value; }
        }
        
        /// <summary>
        /// 获取或设置品名的自定义字段 Custom6。
        /// </summary>
        public virtual string ProductCustom6
        {
            get { return _ProductCustom6; }
            set { _ProductCustom6 = value; }
        }
        
        /// <summary>
        /// 获取或设置品名的自定义字段 Custom7。
        /// </summary>
        public virtual string ProductCustom7
        {
            get { return _ProductCustom7; }
            set { _ProductCustom7 = value; }
        }
        
        /// <summary>
        /// 获取或设置品名的自定义字段 Custom8。
        /// </summary>
        public virtual string ProductCustom8
        {
            get { return _ProductCustom8; }
            set { _ProductCustom8 = value; }
        }
        
        /// <summary>
        /// 获取或设置品名的自定义字段 Custom9。
        /// </summary>
        public virtual string ProductCustom9
        {
            get { return _ProductCustom9; }
            set { _ProductCustom9 = value; }
        }
        
        /// <summary>
        /// 获取或设置品名的自定义字段 Custom10。
        /// </summary>
        public virtual string ProductCustom10
        {
            get { return _ProductCustom10; }
            set { _ProductCustom10 = value; }
        }
        
        /// <summary>
        /// 获取或设置采购单的自定义字段 PoCustom1。
        /// </summary>
        public virtual string PoCustom1
        {
            get { return _PoCustom1; }
            set { _PoCustom1 = value; }
        }
        
        /// <summary>
        /// 获取或设置采购单的自定义字段 PoCustom2。
        /// </summary>
        public virtual string PoCustom2
        {
            get { return _PoCustom2; }
            set { _PoCustom2 = value; }
        }
        
        /// <summary>
        /// 获取或设置采购单的自定义字段 PoCustom3。
        /// </summary>
        public virtual string PoCustom3
        {
            get { return _PoCustom3; }
            set { _PoCustom3 = value; }
        }

        /// <summary>
        /// 返回当前对象的规则破坏，List类型。
        /// </summary>
        /// <returns></returns>
        public virtual List<BrokenRule> GetFullBrokenRules()
        {
            // Copies the rules into a new list so a caller can sort or change the result without
            // touching the object's own broken-rules collection.
            List<BrokenRule> result = new List<BrokenRule>();

            foreach (BrokenRule rule in BrokenRulesCollection)
            {
                result.Add(rule);
            }

            return result;
        }

        /// <summary>
        ///    该方法覆盖类方法，以增加新的业务规则
        /// </summary>
        protected override void AddBusinessRules()
        {
            // Registers a precision rule for the ExchangeRate property with the arguments 20 and
            // 10. The rule runs whenever CheckRules is called: in both constructors, in
            // DataPortal_Create and at the end of Fetch.
            ValidationRules.AddRule(CommonValidationRules.DecimalPrecision, new CommonValidationRules.DecimalPrecisionArgs("ExchangeRate", 20, 10));

            // Called after the base rule is registered, so an override of DoAddCustomBusinessRules
            // adds to the ExchangeRate check instead of replacing it.
            DoAddCustomBusinessRules();
        }

        /// <summary>
        /// 这是 AddBusinessRules() 的子方法，方便有些类的重载
        /// </summary>
        protected virtual void DoAddCustomBusinessRules()
        {
        }

        public bool NoNeedForSaving()
        {
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }
        
        #region 授权规则

        /// <summary>
        ///     添加授权规则
        /// </summary>
        protected override void AddAuthorizationRules()
        {
        }
        
        /// <summary>
        /// 判断用户是否允许创建新对象。
        /// </summary>
        /// <returns></returns>
        public virtual bool CanAddObject()
        {
            // Every permission check in this class returns true. Subclasses restrict access by
            // overriding the virtual Can*Object methods.
            bool result = true;
            
            return result;
        }
        
        /// <summary>
        /// 判断用户是否允许获取对象。
        /// </summary>
        /// <returns></returns>
        public virtual bool CanGetObject()
        {
            return true;
        }
        
        /// <summary>
        /// 判断用户是否允许删除对象。
        /// </summary>
        /// <returns></returns>
        public virtual bool CanDeleteObject()
        {
            bool result = true;
            
            return result;
        }
        
        /// <summary>
        /// 判断用户是否允许更新对象。
        /// </summary>
        /// <returns></returns>
        public virtual bool CanEditObject()
        {
            bool result = true;
            
            return result;
        }
        
        #endregion 授权规则

        protected override object GetIdValue()
        {
            // Returns the negative id assigned by SetNewId. The CSLA base class uses this value to
            // tell instances apart, and two report rows with identical data still have different
            // ids.
            return _myId;
        }

        public void CloneFrom(ReportPurchaseOrderDetails source)
        {
            // Copies every data field from the source but leaves _myId alone, so this object keeps
            // its own id. CategoryName and CategoryOrder are recomputed from the copied CategoryId
            // whenever they are read.
            _ItemName = source._ItemName;
            _ItemDescription = source._ItemDescription;
            _Uom = source._Uom;
            _CategoryId = source._CategoryId;
            _VendorName = source._VendorName;
            _PaymentTerms = source._PaymentTerms;
            _VendorOrderNumber = source._VendorOrderNumber;
            _Quantity = source._Quantity;
            _CuHUnitPrice = source._CuHUnitPrice;
            _CuFUnitPrice = source._CuFUnitPrice;
            _CuHSubtotal = source._CuHSubtotal;
            _CuFSubtotal = source._CuFSubtotal;
            _CurrencyId = source._CurrencyId;
            _ExchangeRate = source._ExchangeRate;
            _OrderDate = source._OrderDate;
            _RequestShipDate = source._RequestShipDate;
            _OrderNumber = source._OrderNumber;
            _OrderStatus = source._OrderStatus;
            _Location = source._Location;
            _ProductCustom1 = source._ProductCustom1;
            _ProductCustom2 = source._ProductCustom2;
            _ProductCustom3 = source._ProductCustom3;
            _ProductCustom4 = source._ProductCustom4;
            _ProductCustom5 = source._ProductCustom5;
            _ProductCustom6 = source._ProductCustom6;
            _ProductCustom7 = source._ProductCustom7;
            _ProductCustom8 = source._ProductCustom8;
            _ProductCustom9 = source._ProductCustom9;
            _ProductCustom10 = source._ProductCustom10;
            _PoCustom1 = source._PoCustom1;
            _PoCustom2 = source._PoCustom2;
            _PoCustom3 = source._PoCustom3;
            
            // Flags the object as changed, so it counts as modified after the copy. Without this,
            // a target that had been fetched (and so marked old and clean) would still look
            // unchanged.
            MarkDirty();
        }

        private int SetNewId()
        {
            int newId;

            // _lastId is static and shared by all instances. The decrement, the wrap check and the
            // assignment therefore run under one lock, so two threads cannot receive the same
            // value.
            using (TimedLock.Lock(_lastLockObject))
            {
                // Post-decrement hands out the current value and then lowers the counter. The
                // first instance gets -1 and leaves -2, the second gets -2 and leaves -3, and so
                // on.
                newId = _lastId--;
                // When the value handed out is int.MinValue, the default unchecked decrement has
                // already wrapped _lastId to int.MaxValue. Both values are reset to -1, so the
                // sequence starts again from -1.
                if (newId == int.MinValue)
                {
                    newId = -1;
                    _lastId = -1;
                }
                _myId = newId;

                return _myId;
            }
        }
        
        #endregion // Business Methods
        
        #region 字段定义
        
        /// <summary>
        /// String fields start as empty strings rather than null, so getters on a newly constructed
        /// object return "".
        /// </summary>
        protected string _ItemName = string.Empty;
        protected string _ItemDescription = string.Empty;
        protected string _Uom = string.Empty;
        protected string _VendorName = string.Empty;
        protected string _PaymentTerms = string.Empty;
        protected string _VendorOrderNumber = string.Empty;
        
        /// <summary>
        /// Amount fields are nullable so a database NULL stays distinct from 0. The Nn properties
        /// turn that distinction into 0 when a plain value is needed.
        /// </summary>
        protected decimal? _Quantity;
        protected decimal? _CuHUnitPrice;
        protected decimal? _CuFUnitPrice;
        protected decimal? _CuHSubtotal;
        protected decimal? _CuFSubtotal;
        protected int _CurrencyId;
        protected decimal _ExchangeRate;
        protected SmartDate _OrderDate;
        protected SmartDate? _RequestShipDate;
        protected int _OrderStatus;
        
        protected string _OrderNumber = string.Empty;
        
        protected string _Location = string.Empty;
        protected string _ProductCustom1 = string.Empty;
        protected string _ProductCustom2 = string.Empty;
        protected string _ProductCustom3 = string.Empty;
        protected string _ProductCustom4 = string.Empty;
        protected string _ProductCustom5 = string.Empty;
        protected string _ProductCustom6 = string.Empty;
        protected string _ProductCustom7 = string.Empty;
        protected string _ProductCustom8 = string.Empty;
        protected string _ProductCustom9 = string.Empty;
        protected string _ProductCustom10 = string.Empty;
        protected string _PoCustom1 = string.Empty;
        protected string _PoCustom2 = string.Empty;
        protected string _PoCustom3 = string.Empty;

        /// <summary>
        /// The counter is shared by every instance and starts at -1. It is read and written only
        /// inside SetNewId under _lastLockObject.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();
        /// <summary>
        /// Set once, by SetNewId in the constructor. CloneFrom does not copy it.
        /// </summary>
        private int _myId;

        [NonSerialized]
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ReportPurchaseOrderDetails));
        
        #endregion // 字段定义
        
        #region Constructor
        
        /// <summary>
        /// The steps run in a fixed order. The id is assigned first, then MarkAsChild makes the
        /// object part of a parent. Static defaults are set before CheckRules so the rules see
        /// them.
        /// </summary>
        protected GenReportPurchaseOrderDetails()
        {
            // Prevent direct creation

            // show the framework that this is a child object
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();

            this.ValidationRules.CheckRules();
        }
        
        /// <summary>
        /// Fetch runs after SetStaticDefaultValues, so values read from the reader overwrite any
        /// static defaults. Fetch itself also ends by running the rules.
        /// </summary>
        protected GenReportPurchaseOrderDetails(NullableDataReader dr)
        {
            SetNewId();

            MarkAsChild();
            SetStaticDefaultValues();

            Fetch(dr);

            this.ValidationRules.CheckRules();
        }
        
        /// <summary>
        /// Called from both constructors before any data is read. DoSetDefaultValues, by contrast,
        /// runs only in DataPortal_Create.
        /// </summary>
        protected virtual void SetStaticDefaultValues()
        {

        }

        #endregion // Constructor
        
        #region Data Access

        /// <summary>
        /// 获取SQL事务错误分析。
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser()
        {
            // Returns the shared PublicInstance. Subclasses can override this to supply a
            // different parser.
            return SqlErrorParser.PublicInstance;
        }

        /// <summary>
        /// RunLocal makes CSLA run DataPortal_Create on the caller's side without a server round
        /// trip. Defaults are set first so the following CheckRules validates them.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create()
        {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// 设置新对像的默认值。
        /// </summary>
        public virtual void DoSetDefaultValues()
        {
        }

        /// <summary>
        /// 从DataReader中读取对象字段。
        /// </summary>
        /// <param name="dr">DataReader对象</param>
        protected virtual void Fetch(NullableDataReader dr)
        {
            // Each field is read by column name, so the query that feeds this reader must return
            // every column named here.
            _ItemName = dr.GetString("ItemName");
            _ItemDescription = dr.GetString("ItemDescription");
            _Uom = dr.GetString("Uom");
            _CategoryId = dr.GetInt32("CategoryId");
            _VendorName = dr.GetString("VendorName");
            _PaymentTerms = dr.GetString("PaymentTerms");
            _VendorOrderNumber = dr.GetString("VendorOrderNumber");
            _Quantity = dr.GetNullableDecimal("Quantity");
            _CuHUnitPrice = dr.GetNullableDecimal("CuHUnitPrice");
            _CuFUnitPrice = dr.GetNullableDecimal("CuFUnitPrice");
            _CuHSubtotal = dr.GetNullableDecimal("CuHSubtotal");
            _CuFSubtotal = dr.GetNullableDecimal("CuFSubtotal");
            _CurrencyId = dr.GetInt32("CurrencyId");
            _ExchangeRate = dr.GetDecimal("ExchangeRate");
            // Both dates are wrapped in SmartDate from the reader's DateTime. As a result,
            // _RequestShipDate always holds a value after a fetch, even though the field is
            // nullable.
            _OrderDate = new SmartDate(dr.GetDateTime("OrderDate"));
            _RequestShipDate = new SmartDate(dr.GetDateTime("RequestShipDate"));
            _OrderNumber = dr.GetString("OrderNumber");
            _OrderStatus = dr.GetInt32("OrderStatus");
            _Location = dr.GetString("Location");
            _ProductCustom1 = dr.GetString("ProductCustom1");
            _ProductCustom2 = dr.GetString("ProductCustom2");
            _ProductCustom3 = dr.GetString("ProductCustom3");
            _ProductCustom4 = dr.GetString("ProductCustom4");
            _ProductCustom5 = dr.GetString("ProductCustom5");
            _ProductCustom6 = dr.GetString("ProductCustom6");
            _ProductCustom7 = dr.GetString("ProductCustom7");
            _ProductCustom8 = dr.GetString("ProductCustom8");
            _ProductCustom9 = dr.GetString("ProductCustom9");
            _ProductCustom10 = dr.GetString("ProductCustom10");
            _PoCustom1 = dr.GetString("PoCustom1");
            _PoCustom2 = dr.GetString("PoCustom2");
            _PoCustom3 = dr.GetString("PoCustom3");

            // MarkOld flags the object as existing and unchanged, so a freshly fetched row is not
            // treated as a new object.
            MarkOld();
            this.ValidationRules.CheckRules();
        }
        
        protected virtual int? GetDefaultForeignCurrencyId()
        {
            // By default the purchase currency is the row's own CurrencyId. StrCuFUnitPrice and
            // StrCuFSubtotal format their amounts with whatever id this method returns.
            return CurrencyId;
        }

        #endregion // Data Access
        
    }
}
