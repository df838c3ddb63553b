/*
 * Holds one row of a customer payment report: contact and address text, ten custom text fields,
 * order and payment money totals, and last order and payment dates. Each instance is built as a
 * CSLA child, either empty or filled from a NullableDataReader through Fetch. Each one also takes
 * a negative id from a static counter shared across instances, and that id serves as its identity.
 * Nullable money and date fields stay behind protected properties and are shown publicly as
 * formatted strings or as non-null decimals. Subclasses hook in through DoAddCustomBusinessRules,
 * SetStaticDefaultValues and DoSetDefaultValues.
 */
using System;
using System.Text;
using System.Collections.Generic;

using System.Data.SqlClient;                   
using System.Data.Common;                       

using Csla;
using Csla.Data;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module{
    /// <summary>
    /// Represents business object Customer at data access tier. 
    /// </summary>
    [Serializable()]
    public class GenReportCustomerPayment
        : RenrenexBusinessBase<ReportCustomerPayment>, IRenrenexBusinessBase
    {
        #region declarations
        /// <summary>
        /// Text fields start as empty strings rather than null, so a new object returns "" from
        /// every text getter until a setter, Fetch or CloneFrom assigns it.
        /// </summary>
        protected string _CustomerName = string.Empty;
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
        protected string _CustomerCustom1 = string.Empty;
        protected string _CustomerCustom2 = string.Empty;
        protected string _CustomerCustom3 = string.Empty;
        protected string _CustomerCustom4 = string.Empty;
        protected string _CustomerCustom5 = string.Empty;
        protected string _CustomerCustom6 = string.Empty;
        protected string _CustomerCustom7 = string.Empty;
        protected string _CustomerCustom8 = string.Empty;
        protected string _CustomerCustom9 = string.Empty;
        protected string _CustomerCustom10 = string.Empty;

        /// <summary>
        /// Null here means no value. _CuHBalance is a plain decimal, so it starts at 0 and Fetch
        /// reads it with GetDecimal rather than a nullable getter.
        /// </summary>
        protected Nullable<int> _AddressType = null;
        protected Nullable<decimal> _CuHTotal = null;
        protected Nullable<decimal> _CuHPaid = null;
        protected decimal _CuHBalance;

        /// <summary>
        /// These are null only on an object that has not been fetched, because Fetch wraps every
        /// date it reads in a new SmartDate.
        /// </summary>
        protected Nullable<SmartDate> _LastOrderDate = null;
        protected Nullable<SmartDate> _LastPaymentDate = null;

        protected virtual Nullable<int> GetDefaultForeignCurrencyId(){
            return null;
        }
        
        #region fields
        #region read+write fields
        #endregion

        #region read-only fields

        #endregion
        #endregion
        #endregion

        /// <summary>
        /// The logger is named after ReportCustomerPayment rather than this class, so entries from
        /// here appear under that type.
        /// </summary>
        [NonSerialized]
        protected static readonly log4net.ILog log = 
            log4net.LogManager.GetLogger(typeof(Renrenex.Rapid.Module.ReportCustomerPayment));

        //entity id generator
        private static int _lastId = -1;
        /// <summary>
        /// SetNewId locks on this object so that two threads constructing objects at once cannot
        /// read the same counter value.
        /// </summary>
        private static object _lastLockObject = new object();
        /// <summary>
        /// Set once by SetNewId in each constructor and returned by GetIdValue. CloneFrom does not
        /// copy it, so every instance keeps the id it was built with.
        /// </summary>
        private int _myId;

        #region properties
        
#region read-write properties
        public virtual string CustomerName {
            get {
                return _CustomerName;
            }
            set {
                _CustomerName = value;
            }
        }

        public virtual string ContactName {
            get {
                return _ContactName;
            }
            set {
                _ContactName = value;
            }
        }

        public virtual string Phone {
            get {
                return _Phone;
            }
            set {
                _Phone = value;
            }
        }

        public virtual string Fax {
            get {
                return _Fax;
            }
            set {
                _Fax = value;
            }
        }

        public virtual string Email {
            get {
                return _Email;
            }
            set {
                _Email = value;
            }
        }

        public virtual string Website {
            get {
                return _Website;
            }
            set {
                _Website = value;
            }
        }

        public virtual string Address1 {
            get {
                return _Address1;
            }
            set {
                _Address1 = value;
            }
        }

        public virtual string Address2 {
            get {
                return _Address2;
            }
            set {
                _Address2 = value;
            }
        }

        public virtual string City {
            get {
                return _City;
            }
            set {
                _City = value;
            }
        }

        public virtual string State {
            get {
                return _State;
            }
            set {
                _State = value;
            }
        }

        public virtual string Country {
            get {
                return _Country;
            }
            set {
                _Country = value;
            }
        }

        public virtual string PostalCode {
            get {
                return _PostalCode;
            }
            set {
                _PostalCode = value;
            }
        }

        public virtual string AddressRemarks {
            get {
                return _AddressRemarks;
            }
            set {
                _AddressRemarks = value;
            }
        }

        /// <summary>
        /// AddressType has no public accessor in this class; it is filled by Fetch and CloneFrom
        /// and can be reached only from subclasses.
        /// </summary>
        protected virtual Nullable<int> AddressType {
            get {
                return _AddressType;
            }
            set {
                _AddressType = value;
            }
        }

        protected virtual Nullable<decimal> CuHTotal {
            get {
                return _CuHTotal;
            }
            set {
                _CuHTotal = value;
            }
        }

        /// <summary>
        /// A null total reads as 0. For example, CuHTotal null gives 0, and CuHTotal 12.5 gives
        /// 12.5.
        /// </summary>
        public decimal NnCuHTotal {
            get {
                if(CuHTotal == null){
                    return 0;
                }
                return CuHTotal.GetValueOrDefault();
            }
        }
    
        /// <summary>
        /// Formats the backing field directly, not the virtual CuHTotal property, so an override of
        /// that property does not change this string. Rounding and null output are decided by
        /// StringUtil.GetCurrencyFigureAndRound.
        /// </summary>
        public virtual string StrCuHTotal {
            get {
                return StringUtil.GetCurrencyFigureAndRound(_CuHTotal);
            }
        }

        protected virtual Nullable<decimal> CuHPaid {
            get {
                return _CuHPaid;
            }
            set {
                _CuHPaid = value;
            }
        }

        /// <summary>
        /// Same mapping as NnCuHTotal: a null paid amount reads as 0.
        /// </summary>
        public decimal NnCuHPaid {
            get {
                if(CuHPaid == null){
                    return 0;
                }
                return CuHPaid.GetValueOrDefault();
            }
        }

        public virtual string StrCuHPaid {
            get {
                return StringUtil.GetCurrencyFigureAndRound(_CuHPaid);
            }
        }

        /// <summary>
        /// The only public writable money value. The precision rule in AddBusinessRules finds it by
        /// the literal name "CuHBalance", so renaming it means updating that string too.
        /// </summary>
        public virtual decimal CuHBalance {
            get {
                return _CuHBalance;
            }
            set {
                _CuHBalance = value;
            }
        }

        public virtual string StrCuHBalance {
            get {
                return StringUtil.GetCurrencyFigureAndRound(_CuHBalance);
            }
        }

        protected virtual Nullable<SmartDate> LastOrderDate {
            get {
                return _LastOrderDate;
            }
            set {
                _LastOrderDate = value;
            }
        }

        /// <summary>
        /// Formats the field rather than the virtual property; how a null or empty SmartDate is
        /// shown is left to StringUtil.GetFormattedDate.
        /// </summary>
        public virtual string StrLastOrderDate {
            get {
                return StringUtil.GetFormattedDate(_LastOrderDate);
            }
        }


        protected virtual Nullable<SmartDate> LastPaymentDate {
            get {
                return _LastPaymentDate;
            }
            set {
                _LastPaymentDate = value;
            }
        }

        public virtual string StrLastPaymentDate {
            get {
                return StringUtil.GetFormattedDate(_LastPaymentDate);
            }
        }

        public virtual string CustomerCustom1 {
            get {
                return _CustomerCustom1;
            }
            set {
                _CustomerCustom1 = value;
            }
        }
    
        public virtual string CustomerCustom2 {
            get {
                return _CustomerCustom2;
            }
            set {
                _CustomerCustom2 = value;
            }
        }
    
        public virtual string CustomerCustom3 {
            get {
                return _CustomerCustom3;
            }
            set {
                _CustomerCustom3 = value;
            }
        }
    
        public virtual string CustomerCustom4 {
            get {
                return _CustomerCustom4;
            }
            set {
                _CustomerCustom4 = value;
            }
        }
    
        public virtual string CustomerCustom5 {
            get {
                return _CustomerCustom5;
            }
            set {
                _CustomerCustom5 = value;
            }
        }
    
        public virtual string CustomerCustom6 {
            get {
                return _CustomerCustom6;
            }
            set {
                _CustomerCustom6 = value;
            }
        }
    
        public virtual string CustomerCustom7 {
            get {
                return _CustomerCustom7;
            }
            set {
                _CustomerCustom7 = value;
            }
        }
    
        public virtual string CustomerCustom8 {
            get {
                return _CustomerCustom8;
            }
            set {
                _CustomerCustom8 = value;
            }
        }
    
        public virtual string CustomerCustom9 {
            get {
                return _CustomerCustom9;
            }
            set {
                _CustomerCustom9 = value;
            }
        }
    
        public virtual string CustomerCustom10 {
            get {
                return _CustomerCustom10;
            }
            set {
                _CustomerCustom10 = value;
            }
        }
    
#endregion
#endregion

        /// <summary>
        /// Copies the broken rules into a new list, so callers can sort or change the result
        /// without touching the CSLA collection. The order follows that collection's enumeration.
        /// </summary>
        public virtual List<Csla.Validation.BrokenRule> GetFullBrokenRules(){
            List<Csla.Validation.BrokenRule> result = new List<Csla.Validation.BrokenRule>();
            foreach(Csla.Validation.BrokenRule br in BrokenRulesCollection){
                result.Add(br);
            }
            
            return result;
        }        



        /// <summary>
        /// Registers the DecimalPrecision rule on "CuHBalance" with the two numbers given, then
        /// calls the subclass hook, so any custom rules are added after this common one.
        /// </summary>
        protected override void AddBusinessRules(){
            ValidationRules.AddRule(
                 new Csla.Validation.RuleHandler(Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecision),     
                 new Renrenex.Rapid.Base.CommonValidationRules.DecimalPrecisionArgs("CuHBalance",21,5) 
            );
        
            
DoAddCustomBusinessRules();
        }




        protected virtual void DoAddCustomBusinessRules() {
    //override to add additional rules. 
        }

        /// <summary>
        /// Calls ThrowNewApplicationFlowException with a message that the check belongs to root
        /// objects; both constructors mark this type as a child.
        /// </summary>
        public bool NoNeedForSaving(){
            ApplicationFlowException.ThrowNewApplicationFlowException("This is only implemented in root object.");
            return true;
        }
        
        /// <summary>
        /// No authorization rules are set. The four Can*Object methods below all return true here
        /// and are virtual, so a subclass can restrict access.
        /// </summary>
        protected override void AddAuthorizationRules() {
        
        }
        
        public virtual bool CanAddObject(){
            return true;
        }

        public virtual bool CanGetObject(){
            return true;
        }

        public virtual bool CanDeleteObject(){
            bool result = true;
        
            return result;
        }

        public virtual bool CanEditObject(){
            bool result = true;
        
            return result;
        }

        /// <summary>
        /// Returns the counter-issued negative id rather than any database key, so two objects
        /// holding identical data still count as different objects.
        /// </summary>
        protected override object GetIdValue()
        {
            return _myId;
        }

        /// <summary>
        /// Copies every backing field, including the nullable totals and dates, then calls
        /// MarkDirty so the object reports itself as changed. Rules are not rechecked, so broken
        /// rules still reflect the state before the copy.
        /// </summary>
        public void CloneFrom(ReportCustomerPayment source){
            _CustomerName = source._CustomerName;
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
            _CuHTotal = source._CuHTotal;
            _CuHPaid = source._CuHPaid;
            _CuHBalance = source._CuHBalance;
            _LastOrderDate = source._LastOrderDate;
            _LastPaymentDate = source._LastPaymentDate;
            _CustomerCustom1 = source._CustomerCustom1;
            _CustomerCustom2 = source._CustomerCustom2;
            _CustomerCustom3 = source._CustomerCustom3;
            _CustomerCustom4 = source._CustomerCustom4;
            _CustomerCustom5 = source._CustomerCustom5;
            _CustomerCustom6 = source._CustomerCustom6;
            _CustomerCustom7 = source._CustomerCustom7;
            _CustomerCustom8 = source._CustomerCustom8;
            _CustomerCustom9 = source._CustomerCustom9;
            _CustomerCustom10 = source._CustomerCustom10;
            MarkDirty();
        }



		
		






        /// <summary>
        /// Hands out ids counting down from -1: the first call gives -1, the second -2, and so on.
        /// When the counter holds int.MinValue, that value is not issued; the call returns -1 and
        /// resets the counter to -1, so numbering starts over from -1.
        /// </summary>
        private int SetNewId() {
	        int newId;
	        // Reading, decrementing and storing the shared counter must happen together under the
	        // lock; otherwise two objects could receive the same id.
	        using (TimedLock.Lock(_lastLockObject)) {
		        newId = _lastId; _lastId--;
		        if (newId == int.MinValue){
			        newId = -1;
			        _lastId = -1;
		        }
        
		        // Assigned inside the lock, so the id is stored before another thread can move the
		        // counter.
		        this._myId = newId;
		        newId = this._myId;
	        }
	        return newId;
        }

        #region factory methods
        
        /// <summary>
        /// The id is set before anything else, then the child mark, then static defaults.
        /// CheckRules runs last, so broken rules reflect the defaults.
        /// </summary>
        protected GenReportCustomerPayment(){ 
            SetNewId();
            //prevent direct creation
            MarkAsChild();
            SetStaticDefaultValues();
            ValidationRules.CheckRules();       
        }

        /// <summary>
        /// Same order as the parameterless constructor, with Fetch between the defaults and the
        /// rule check, so reader values overwrite any static defaults. Fetch also runs CheckRules,
        /// so rules are checked twice on this path.
        /// </summary>
        protected GenReportCustomerPayment(
              NullableDataReader dr
        ) {
            SetNewId(); 
            MarkAsChild();
            SetStaticDefaultValues();
            Fetch(dr);
            ValidationRules.CheckRules();      
        }
        
        /// <summary>
        /// Empty hook that runs in both constructors before any data is loaded; a subclass can set
        /// initial field values here.
        /// </summary>
        protected virtual void SetStaticDefaultValues() { }

        
        
        #endregion

        #region Data Access Methods

        /// <summary>
        /// Returns the shared SqlErrorParser.PublicInstance; subclasses can override it to supply
        /// another parser.
        /// </summary>
        protected virtual SqlErrorParser DataPortal_GetSqlErrorParser(){ 
            return SqlErrorParser.PublicInstance; 
        }

        /// <summary>
        /// Under CSLA's RunLocal attribute, creation runs in the calling process. It applies
        /// DoSetDefaultValues first and then rechecks rules, so broken rules reflect those
        /// defaults.
        /// </summary>
        [RunLocal]
        protected override void DataPortal_Create() {

            DoSetDefaultValues();
            ValidationRules.CheckRules();

        }

        public virtual void DoSetDefaultValues(){
     
        }


        /// <summary>
        /// Reads every column by name, so the reader must provide all of them. AddressType,
        /// CuHTotal and CuHPaid keep database nulls through the nullable getters. What the string,
        /// decimal and date getters return for a null is decided by NullableDataReader.
        /// </summary>
        protected virtual void Fetch(NullableDataReader dr) {
            _CustomerName = dr.GetString("CustomerName");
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
            _CuHTotal = dr.GetNullableDecimal("CuHTotal");
            _CuHPaid = dr.GetNullableDecimal("CuHPaid");
            _CuHBalance = dr.GetDecimal("CuHBalance");
            // Both dates are always wrapped in a new SmartDate, so after a fetch these fields are
            // never null whatever the column held.
            _LastOrderDate = new SmartDate(dr.GetDateTime("LastOrderDate"));
            _LastPaymentDate = new SmartDate(dr.GetDateTime("LastPaymentDate"));

            _CustomerCustom1 = dr.GetString("CustomerCustom1");
            _CustomerCustom2 = dr.GetString("CustomerCustom2");
            _CustomerCustom3 = dr.GetString("CustomerCustom3");
            _CustomerCustom4 = dr.GetString("CustomerCustom4");
            _CustomerCustom5 = dr.GetString("CustomerCustom5");
            _CustomerCustom6 = dr.GetString("CustomerCustom6");
            _CustomerCustom7 = dr.GetString("CustomerCustom7");
            _CustomerCustom8 = dr.GetString("CustomerCustom8");
            _CustomerCustom9 = dr.GetString("CustomerCustom9");
            _CustomerCustom10 = dr.GetString("CustomerCustom10");

            // MarkOld flags the object as existing and unchanged, so freshly loaded data does not
            // count as an edit. The rule check follows so broken rules match the loaded values.
            MarkOld();        
        
        
                    ValidationRules.CheckRules();
        }

        #endregion
    }
}
