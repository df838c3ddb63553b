// The data types of the web service's requests and replies, in the form that generated SOAP
// client code gives them beside the client class: public properties over private fields, read and
// written by the XmlSerializer.
namespace Renrenex.Rapid.LocalWebServices {
    using System;
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://stockservice.example/")]
    public partial class LocalizedTax {
        
        private System.Nullable<bool> chargeTaxesField;
        
        private System.Nullable<bool> showSecondaryTaxField;
        
        private OrderTaxCode[] orderTaxCodesField;
        
        private ItemTaxCode[] itemTaxCodesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> chargeTaxes {
            get {
                return this.chargeTaxesField;
            }
            set {
                this.chargeTaxesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> showSecondaryTax {
            get {
                return this.showSecondaryTaxField;
            }
            set {
                this.showSecondaryTaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public OrderTaxCode[] orderTaxCodes {
            get {
                return this.orderTaxCodesField;
            }
            set {
                this.orderTaxCodesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ItemTaxCode[] itemTaxCodes {
            get {
                return this.itemTaxCodesField;
            }
            set {
                this.itemTaxCodesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://stockservice.example/")]
    public partial class OrderTaxCode {
        
        private int orderTaxCodeIdField;
        
        private string nameField;
        
        private decimal tax1RateField;
        
        private decimal tax2RateField;
        
        private string tax1NameField;
        
        private string tax2NameField;
        
        private bool calculateTax2OnTax1Field;
        
        private bool isActiveField;
        
        private bool taxOnShippingField;
        
        /// <remarks/>
        public int OrderTaxCodeId {
            get {
                return this.orderTaxCodeIdField;
            }
            set {
                this.orderTaxCodeIdField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public decimal Tax1Rate {
            get {
                return this.tax1RateField;
            }
            set {
                this.tax1RateField = value;
            }
        }
        
        /// <remarks/>
        public decimal Tax2Rate {
            get {
                return this.tax2RateField;
            }
            set {
                this.tax2RateField = value;
            }
        }
        
        /// <remarks/>
        public string Tax1Name {
            get {
                return this.tax1NameField;
            }
            set {
                this.tax1NameField = value;
            }
        }
        
        /// <remarks/>
        public string Tax2Name {
            get {
                return this.tax2NameField;
            }
            set {
                this.tax2NameField = value;
            }
        }
        
        /// <remarks/>
        public bool CalculateTax2OnTax1 {
            get {
                return this.calculateTax2OnTax1Field;
            }
            set {
                this.calculateTax2OnTax1Field = value;
            }
        }
        
        /// <remarks/>
        public bool IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        /// <remarks/>
        public bool TaxOnShipping {
            get {
                return this.taxOnShippingField;
            }
            set {
                this.taxOnShippingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://stockservice.example/")]
    public partial class ItemTaxCode {
        
        private int itemTaxCodeIdField;
        
        private string codeField;
        
        private string nameField;
        
        private bool tax1ApplicableField;
        
        private bool tax2ApplicableField;
        
        private bool isActiveField;
        
        /// <remarks/>
        public int ItemTaxCodeId {
            get {
                return this.itemTaxCodeIdField;
            }
            set {
                this.itemTaxCodeIdField = value;
            }
        }
        
        /// <remarks/>
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public bool Tax1Applicable {
            get {
                return this.tax1ApplicableField;
            }
            set {
                this.tax1ApplicableField = value;
            }
        }
        
        /// <remarks/>
        public bool Tax2Applicable {
            get {
                return this.tax2ApplicableField;
            }
            set {
                this.tax2ApplicableField = value;
            }
        }
        
        /// <remarks/>
        public bool IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://stockservice.example/")]
    public partial class OverviewMessage {
        
        private int wSServerMessageIdField;
        
        private System.DateTime wSServerSynchDttmField;
        
        private int msgLanguageField;
        
        private int msgTypeField;
        
        private string msgContentField;
        
        private int msgOrderField;
        
        private System.DateTime msgDttmField;
        
        private System.DateTime expireDttmField;
        
        /// <remarks/>
        public int WSServerMessageId {
            get {
                return this.wSServerMessageIdField;
            }
            set {
                this.wSServerMessageIdField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime WSServerSynchDttm {
            get {
                return this.wSServerSynchDttmField;
            }
            set {
                this.wSServerSynchDttmField = value;
            }
        }
        
        /// <remarks/>
        public int MsgLanguage {
            get {
                return this.msgLanguageField;
            }
            set {
                this.msgLanguageField = value;
            }
        }
        
        /// <remarks/>
        public int MsgType {
            get {
                return this.msgTypeField;
            }
            set {
                this.msgTypeField = value;
            }
        }
        
        /// <remarks/>
        public string MsgContent {
            get {
                return this.msgContentField;
            }
            set {
                this.msgContentField = value;
            }
        }
        
        /// <remarks/>
        public int MsgOrder {
            get {
                return this.msgOrderField;
            }
            set {
                this.msgOrderField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime MsgDttm {
            get {
                return this.msgDttmField;
            }
            set {
                this.msgDttmField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ExpireDttm {
            get {
                return this.expireDttmField;
            }
            set {
                this.expireDttmField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://stockservice.example/")]
    public partial class NewDayLimitDiscountResult {
        
        private string promoCodeField;
        
        private System.DateTime generatedDateField;
        
        private int validDaysPeriodField;
        
        private decimal discountValueField;
        
        private bool isPercentageField;
        
        /// <remarks/>
        public string PromoCode {
            get {
                return this.promoCodeField;
            }
            set {
                this.promoCodeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime GeneratedDate {
            get {
                return this.generatedDateField;
            }
            set {
                this.generatedDateField = value;
            }
        }
        
        /// <remarks/>
        public int ValidDaysPeriod {
            get {
                return this.validDaysPeriodField;
            }
            set {
                this.validDaysPeriodField = value;
            }
        }
        
        /// <remarks/>
        public decimal DiscountValue {
            get {
                return this.discountValueField;
            }
            set {
                this.discountValueField = value;
            }
        }
        
        /// <remarks/>
        public bool isPercentage {
            get {
                return this.isPercentageField;
            }
            set {
                this.isPercentageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://stockservice.example/")]
    public partial class DayLimitDiscountResult {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://stockservice.example/")]
    public partial class V2WebAccountLicensesResult {
        
        private V2LicenseInfo[] licensesField;
        
        private string[] otherAccountsEmailField;
        
        /// <remarks/>
        public V2LicenseInfo[] Licenses {
            get {
                return this.licensesField;
            }
            set {
                this.licensesField = value;
            }
        }
        
        /// <remarks/>
        public string[] OtherAccountsEmail {
            get {
                return this.otherAccountsEmailField;
            }
            set {
                this.otherAccountsEmailField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://stockservice.example/")]
    public partial class V2LicenseInfo {
        
        private string licenseKeyField;
        
        private string notesField;
        
        private bool v2RHardwareHasActivationField;
        
        private int maxActivationV2RField;
        
        private int v2RActivationsUsedField;
        
        private bool v2PHardwareHasActivationField;
        
        private int maxActivationV2PField;
        
        private int v2PActivationsUsedField;
        
        /// <remarks/>
        public string LicenseKey {
            get {
                return this.licenseKeyField;
            }
            set {
                this.licenseKeyField = value;
            }
        }
        
        /// <remarks/>
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
        
        /// <remarks/>
        public bool V2RHardwareHasActivation {
            get {
                return this.v2RHardwareHasActivationField;
            }
            set {
                this.v2RHardwareHasActivationField = value;
            }
        }
        
        /// <remarks/>
        public int MaxActivationV2R {
            get {
                return this.maxActivationV2RField;
            }
            set {
                this.maxActivationV2RField = value;
            }
        }
        
        /// <remarks/>
        public int V2RActivationsUsed {
            get {
                return this.v2RActivationsUsedField;
            }
            set {
                this.v2RActivationsUsedField = value;
            }
        }
        
        /// <remarks/>
        public bool V2PHardwareHasActivation {
            get {
                return this.v2PHardwareHasActivationField;
            }
            set {
                this.v2PHardwareHasActivationField = value;
            }
        }
        
        /// <remarks/>
        public int MaxActivationV2P {
            get {
                return this.maxActivationV2PField;
            }
            set {
                this.maxActivationV2PField = value;
            }
        }
        
        /// <remarks/>
        public int V2PActivationsUsed {
            get {
                return this.v2PActivationsUsedField;
            }
            set {
                this.v2PActivationsUsedField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://stockservice.example/")]
    public partial class inFlowAccountLicensesResult {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://stockservice.example/")]
    public enum V2RequestTrialKeyCode {
        
        /// <remarks/>
        RequestTrialKey_Success,
        
        /// <remarks/>
        RequireEmailAddress,
        
        /// <remarks/>
        RequestTrialKey_AlreadyRequested,
        
        /// <remarks/>
        RequestTrialKey_RequestRejected,
    }
}
