/*
 * A serializable child business object holding one vendor row for a report: name, remarks,
 * currency, optional payment-terms, tax-code and address-type ids, contact and address text, and
 * ten custom text fields. Each constructor takes a negative process-local id, marks the object as
 * a child, applies static defaults and runs validation; the reader constructor first loads every
 * column through Fetch, which also marks the object old. CloneFrom copies all field values from
 * another ReportVendorList and marks the object dirty. The empty virtual hooks let subclasses add
 * defaults and rules. Every permission check returns true.
 */
namespace Renrenex.Rapid.Module {
    #region Using directives
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Reflection;
    using System.Data.SqlClient;
    using System.Data.SqlTypes;
    using Csla;
    using Csla.Data;
    using Csla.Validation;
    using Renrenex.Rapid.Base;
    #endregion // Using directives

    /// <summary>
    /// ReportVendorList must derive from this class, because CloneFrom reads protected fields
    /// through a ReportVendorList reference.
    /// </summary>
    [Serializable()]
    public class GenReportVendorList : Renrenex.Rapid.Base.RenrenexBusinessBase<ReportVendorList>, Renrenex.Rapid.Base.IRenrenexBusinessBase {
        #region Business Methods
        /// <summary>
        /// Text fields start as empty strings, so a new object that was never fetched breaks the
        /// required-Name rule when the constructor runs CheckRules.
        /// </summary>
        protected string _Name = string.Empty;
        protected string _Remarks = string.Empty;
        /// <summary>
        /// The nullable ids may be absent. CurrencyId is a plain int, so it is 0 until it is set or
        /// fetched.
        /// </summary>
        protected int? _DefaultPaymentTermsId;
        protected int? _DefaultOrderTaxCodeId;
        protected int _CurrencyId;
        protected string _ContactName = string.Empty;
        protected string _Phone = string.Empty;
        protected string _Fax = string.Empty;
        protected string _Email = string.Empty;
        protected string _Website = string.Empty;
        protected string _Address1 = string.Empty;
        protected string _Address2 = string.Empty;
        protected string _City = string.Empty;
        protected string _State = string.Empty;
        protected string _Country = string.Empty;
        protected string _PostalCode = string.Empty;
        protected string _AddressRemarks = string.Empty;
        protected int? _AddressType;
        protected string _VendorCustom1 = string.Empty;
        protected string _VendorCustom2 = string.Empty;
        protected string _VendorCustom3 = string.Empty;
        protected string _VendorCustom4 = string.Empty;
        protected string _VendorCustom5 = string.Empty;
        protected string _VendorCustom6 = string.Empty;
        protected string _VendorCustom7 = string.Empty;
        protected string _VendorCustom8 = string.Empty;
        protected string _VendorCustom9 = string.Empty;
        protected string _VendorCustom10 = string.Empty;

        /// <summary>
        /// Widens CurrencyId to int?, so this base version never returns null. An override may
        /// return something else.
        /// </summary>
        protected virtual int? GetDefaultForeignCurrencyId() {
            return CurrencyId; 
        }

        public virtual string Name {
            get { return _Name; }
            set {
                _Name = value;
            }
        }

        public virtual string Remarks {
            get { return _Remarks; }
            set {
                _Remarks = value;
            }
        }

        /// <summary>
        /// Protected, so outside code cannot reach it through the public surface. Fetch and
        /// CloneFrom still fill it.
        /// </summary>
        protected virtual int? DefaultPaymentTermsId {
            get { return _DefaultPaymentTermsId; }
            set {
                _DefaultPaymentTermsId = value;
            }
        }

        protected virtual int? DefaultOrderTaxCodeId {
            get { return _DefaultOrderTaxCodeId; }
            set {
                _DefaultOrderTaxCodeId = value;
            }
        }

        public virtual int CurrencyId {
            get { return _CurrencyId; }
            set {
                _CurrencyId = value;
            }
        }

        public virtual string ContactName {
            get { return _ContactName; }
            set {
                _ContactName = value;
            }
        }

        public virtual string Phone {
            get { return _Phone; }
            set {
                _Phone = value;
            }
        }

        public virtual string Fax {
            get { return _Fax; }
            set {
                _Fax = value;
            }
        }

        public virtual string Email {
            get { return _Email; }
            set {
                _Email = value;
            }
        }

        public virtual string Website {
            get { return _Website; }
            set {
                _Website = value;
            }
        }

        public virtual string Address1 {
            get { return _Address1; }
            set {
                _Address1 = value;
            }
        }

        public virtual string Address2 {
            get { return _Address2; }
            set {
                _Address2 = value;
            }
        }

        public virtual string City {
            get { return _City; }
            set {
                _City = value;
            }
        }

        public virtual string State {
            get { return _State; }
            set {
                _State = value;
            }
        }

        public virtual string Country {
            get { return _Country; }
            set {
                _Country = value;
            }
        }

        public virtual string PostalCode {
            get { return _PostalCode; }
            set {
                _PostalCode = value;
            }
        }

        public virtual string AddressRemarks {
            get { return _AddressRemarks; }
            set {
                _AddressRemarks = value;
            }
        }

        protected virtual int? AddressType {
            get { return _AddressType; }
            set {
                _AddressType = value;
            }
        }

        public virtual string VendorCustom1 {
            get { return _VendorCustom1; }
            set {
                _VendorCustom1 = value;
            }
        }

        public virtual string VendorCustom2 {
            get { return _VendorCustom2; }
            set {
                _VendorCustom2 = value;
            }
        }

        public virtual string VendorCustom3 {
            get { return _VendorCustom3; }
            set {
                _VendorCustom3 = value;
            }
        }

        public virtual string VendorCustom4 {
            get { return _VendorCustom4; }
            set {
                _VendorCustom4 = value;
            }
        }

        public virtual string VendorCustom5 {
            get { return _VendorCustom5; }
            set {
                _VendorCustom5 = value;
            }
        }

        public virtual string VendorCustom6 {
            get { return _VendorCustom6; }
            set {
                _VendorCustom6 = value;
            }
        }

        public virtual string VendorCustom7 {
            get { return _VendorCustom7; }
            set {
                _VendorCustom7 = value;
            }
        }

        public virtual string VendorCustom8 {
            get { return _VendorCustom8; }
            set {
                _VendorCustom8 = value;
            }
        }

        public virtual string VendorCustom9 {
            get { return _VendorCustom9; }
            set {
                _VendorCustom9 = value;
            }
        }

        public virtual string VendorCustom10 {
            get { return _VendorCustom10; }
            set {
                _VendorCustom10 = value;
            }
        }
        #endregion // Business Methods



        #region Validation Rules

        #region Broken Rules

        /// <summary>
        /// Builds a new list on each call, so adding to or removing from it leaves
        /// BrokenRulesCollection unchanged. The list is empty when no rule is broken.
        /// </summary>
        public virtual List<BrokenRule> GetFullBrokenRules() {
            List<BrokenRule> rules = new List<BrokenRule>();
            foreach (BrokenRule thisRule in BrokenRulesCollection) {
                rules.Add(thisRule);
            }
            return rules;
        }

        #endregion // Broken Rules

        /// <summary>
        /// Registers the required-Name rule first and then the custom hook, so subclass rules are
        /// added after it.
        /// </summary>
        protected override void AddBusinessRules() {
            ValidationRules.AddRule(CommonRules.StringRequired, "Name");
            DoAddCustomBusinessRules();
        }

        /// <summary>
        /// Empty here. Override it to add further ValidationRules.AddRule calls.
        /// </summary>
        protected virtual void DoAddCustomBusinessRules() {
            
        }

        #endregion // Validation Rules
        public bool NoNeedForSaving() {
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }
        #region Authorization Rules

        /// <summary>
        /// No authorization rules are registered. Each Can* method below returns true without
        /// checking anything.
        /// </summary>
        protected override void AddAuthorizationRules() {
        }

        public virtual bool CanAddObject() {
            return true;
        }

        public virtual bool CanGetObject() {
            return true;
        }

        public virtual bool CanDeleteObject() {
            bool result = true;
            return result;
        }

        public virtual bool CanEditObject() {
            bool result = true;
            return result;
        }
        #endregion // Authorization Rules

        #region Factory Methods

        /// <summary>
        /// The order matters: the id is assigned first, MarkAsChild is called next, and static
        /// defaults are set before CheckRules so the rules see the default values rather than the
        /// field initialisers.
        /// </summary>
        protected GenReportVendorList() {
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Same sequence, but Fetch overwrites the static defaults with column values before the
        /// final CheckRules.
        /// </summary>
        protected GenReportVendorList(NullableDataReader dr) {
            SetNewId();
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// The logger is named after ReportVendorList rather than this class.
        /// </summary>
        [NonSerialized]
        protected static readonly log4net.ILog log =
            log4net.LogManager.GetLogger(typeof(ReportVendorList));

        /// <summary>
        /// Shared by every instance in the process and guarded by _lastLockObject. It counts down
        /// from -1, so the ids handed out are always negative.
        /// </summary>
        private static int _lastId = -1;
        private static object _lastLockObject = new object();
        /// <summary>
        /// Per-instance identity, set once by SetNewId.
        /// </summary>
        int _myId;


        /// <summary>
        /// Identity comes from the local counter, not from any fetched column, so two objects
        /// loaded from the same row still get different ids.
        /// </summary>
        protected override object GetIdValue() {
            return _myId;
        }

        /// <summary>
        /// Copies values field by field. The id is not copied, so the target keeps its own
        /// identity. MarkDirty flags the target as changed. Validation is not rerun here.
        /// </summary>
        public void CloneFrom(ReportVendorList source) {
            _Name = source._Name;
            _Remarks = source._Remarks;
            _DefaultPaymentTermsId = source._DefaultPaymentTermsId;
            _DefaultOrderTaxCodeId = source._DefaultOrderTaxCodeId;
            _CurrencyId = source._CurrencyId;
            _ContactName = source._ContactName;
            _Phone = source._Phone;
            _Fax = source._Fax;
            _Email = source._Email;
            _Website = source._Website;
            _Address1 = source._Address1;
            _Address2 = source._Address2;
            _City = source._City;
            _State = source._State;
            _Country = source._Country;
            _PostalCode = source._PostalCode;
            _AddressRemarks = source._AddressRemarks;
            _AddressType = source._AddressType;
            _VendorCustom1 = source._VendorCustom1;
            _VendorCustom2 = source._VendorCustom2;
            _VendorCustom3 = source._VendorCustom3;
            _VendorCustom4 = source._VendorCustom4;
            _VendorCustom5 = source._VendorCustom5;
            _VendorCustom6 = source._VendorCustom6;
            _VendorCustom7 = source._VendorCustom7;
            _VendorCustom8 = source._VendorCustom8;
            _VendorCustom9 = source._VendorCustom9;
            _VendorCustom10 = source._VendorCustom10;
            MarkDirty();
        }

        /// <summary>
        /// Post-decrements inside a using block over TimedLock.Lock on the shared lock object.
        /// Example: with _lastId at -1, the call returns -1 and leaves -2; the next call returns
        /// -2. When the value taken equals int.MinValue, both the result and the counter reset to
        /// -1, so int.MinValue itself is never assigned.
        /// </summary>
        int SetNewId() {
            int result;
            using (TimedLock.Lock(_lastLockObject)) {
                result = _lastId--;
                if (result == int.MinValue) {
                    result = -1;
                    _lastId = -1;
                }
                _myId = result;
                result = _myId;
            }
            return result;
        }

        /// <summary>
        /// Returns the shared SqlErrorParser instance. Subclasses can override it to supply another
        /// parser.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser() { return SqlErrorParser.PublicInstance; }
        
        /// <summary>
        /// CSLA's RunLocal makes this create step run in the caller's process. It applies
        /// DoSetDefaultValues and then re-checks rules, after the constructor has already set
        /// static defaults.
        /// </summary>
        [RunLocal()]
        protected override void DataPortal_Create() {
            DoSetDefaultValues();
            ValidationRules.CheckRules();
        }

        /// <summary>
        /// Called from both constructors before validation. Use it for defaults that need no data
        /// access.
        /// </summary>
        protected virtual void SetStaticDefaultValues() {
        }
        /// <summary>
        /// Called only from DataPortal_Create, not from the constructors.
        /// </summary>
        public virtual void DoSetDefaultValues() {
        }
        /// <summary>
        /// Reads each column by name. CurrencyId uses GetInt32 because it is not nullable, while
        /// the two default ids and AddressType use GetNullableInt32.
        /// </summary>
        protected virtual void Fetch(NullableDataReader dr) {
            _Name = dr.GetString("Name");
            _Remarks = dr.GetString("Remarks");
            _DefaultPaymentTermsId = dr.GetNullableInt32("DefaultPaymentTermsId");
            _DefaultOrderTaxCodeId = dr.GetNullableInt32("DefaultOrderTaxCodeId");
            _CurrencyId = dr.GetInt32("CurrencyId");
            _ContactName = dr.GetString("ContactName");
            _Phone = dr.GetString("Phone");
            _Fax = dr.GetString("Fax");
            _Email = dr.GetString("Email");
            _Website = dr.GetString("Website");
            _Address1 = dr.GetString("Address1");
            _Address2 = dr.GetString("Address2");
            _City = dr.GetString("City");
            _State = dr.GetString("State");
            _Country = dr.GetString("Country");
            _PostalCode = dr.GetString("PostalCode");
            _AddressRemarks = dr.GetString("AddressRemarks");
            _AddressType = dr.GetNullableInt32("AddressType");
            _VendorCustom1 = dr.GetString("VendorCustom1");
            _VendorCustom2 = dr.GetString("VendorCustom2");
            _VendorCustom3 = dr.GetString("VendorCustom3");
            _VendorCustom4 = dr.GetString("VendorCustom4");
            _VendorCustom5 = dr.GetString("VendorCustom5");
            _VendorCustom6 = dr.GetString("VendorCustom6");
            _VendorCustom7 = dr.GetString("VendorCustom7");
            _VendorCustom8 = dr.GetString("VendorCustom8");
            _VendorCustom9 = dr.GetString("VendorCustom9");
            _VendorCustom10 = dr.GetString("VendorCustom10");
            // MarkOld comes after all the fields are set, so the loaded object counts as an
            // existing, unchanged record. The CheckRules that follows then checks the fetched
            // Name.
            MarkOld();
            ValidationRules.CheckRules();
        }
        #endregion // Factory Methods
    }
}
