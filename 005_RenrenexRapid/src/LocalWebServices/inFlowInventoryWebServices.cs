namespace Renrenex.Rapid.LocalWebServices
{
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="inFlow Inventory Web ServicesSoap", Namespace="http://stockservice.example/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public class inFlowInventoryWebServices : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetLatestSoftwareVersionNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewDayLimitDiscountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDayLimitDiscountOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsPromoCodeValidOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestWebServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestSendEmailToAdminOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestExceptionLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback TurnOnOffTestingPromotionOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePromotionAndSendEmailOutNowOperationCompleted;
        
        private System.Threading.SendOrPostCallback inFlowRegisterEmailOperationCompleted;
        
        private System.Threading.SendOrPostCallback inFlowRegisterEmail2117OperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterEmailOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterEmailWithResellerOperationCompleted;
        
        private System.Threading.SendOrPostCallback inFlowTrackUsageOperationCompleted;
        
        private System.Threading.SendOrPostCallback inFlowTrackUsageEditionOperationCompleted;
        
        private System.Threading.SendOrPostCallback inFlowTrackUsageEdition1230OperationCompleted;
        
        private System.Threading.SendOrPostCallback inFlowTrackUsageEdition2000OperationCompleted;
        
        private System.Threading.SendOrPostCallback inFlow2000SaveLocationInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback inFlow2000SaveTaxOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback inFlow2000SaveOrderTaxCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback inFlow2000SaveItemTaxCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback inFlow2000GetLocalizedTaxOperationCompleted;
        
        private System.Threading.SendOrPostCallback inFlow2000GetOverviewMessagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginFlowExceptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginFlowExceptionEditionOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestIsPayPalOnlineOperationCompleted;
        
        private System.Threading.SendOrPostCallback TestPayPalResultsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RestartThreadsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckThreadsAreAliveOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLatestPatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateResellerOperationCompleted;
        
        private System.Threading.SendOrPostCallback StoreCustomerAndGenerateLicenseKeysOperationCompleted;
        
        private System.Threading.SendOrPostCallback ActivateProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback ActivateProductWithNotesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidateLicenseKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback V2RequestTrialKeyOperationCompleted;
        
        private System.Threading.SendOrPostCallback V22ActivateProductWithNotesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckForUpdatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidateinFlowAccountAsCustomerOperationCompleted;
        
        private System.Threading.SendOrPostCallback V2GetWebAccountLicensesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetinFlowAccountLicensesOperationCompleted;
        
        private System.Threading.SendOrPostCallback MergeinFlowAccountsOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public inFlowInventoryWebServices() {
            this.Url = global::Renrenex.Rapid.Properties.Settings.Default.Rapid_Library_LocalWebServices_inFlow_x0020_Inventory_x0020_Web_x0020_Services;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetLatestSoftwareVersionNumberCompletedEventHandler GetLatestSoftwareVersionNumberCompleted;
        
        /// <remarks/>
        public event GetNewDayLimitDiscountCompletedEventHandler GetNewDayLimitDiscountCompleted;
        
        /// <remarks/>
        public event GetDayLimitDiscountCompletedEventHandler GetDayLimitDiscountCompleted;
        
        /// <remarks/>
        public event IsPromoCodeValidCompletedEventHandler IsPromoCodeValidCompleted;
        
        /// <remarks/>
        public event TestWebServiceCompletedEventHandler TestWebServiceCompleted;
        
        /// <remarks/>
        public event TestSendEmailToAdminCompletedEventHandler TestSendEmailToAdminCompleted;
        
        /// <remarks/>
        public event TestExceptionLogCompletedEventHandler TestExceptionLogCompleted;
        
        /// <remarks/>
        public event TurnOnOffTestingPromotionCompletedEventHandler TurnOnOffTestingPromotionCompleted;
        
        /// <remarks/>
        public event UpdatePromotionAndSendEmailOutNowCompletedEventHandler UpdatePromotionAndSendEmailOutNowCompleted;
        
        /// <remarks/>
        public event inFlowRegisterEmailCompletedEventHandler inFlowRegisterEmailCompleted;
        
        /// <remarks/>
        public event inFlowRegisterEmail2117CompletedEventHandler inFlowRegisterEmail2117Completed;
        
        /// <remarks/>
        public event RegisterEmailCompletedEventHandler RegisterEmailCompleted;
        
        /// <remarks/>
        public event RegisterEmailWithResellerCompletedEventHandler RegisterEmailWithResellerCompleted;
        
        /// <remarks/>
        public event inFlowTrackUsageCompletedEventHandler inFlowTrackUsageCompleted;
        
        /// <remarks/>
        public event inFlowTrackUsageEditionCompletedEventHandler inFlowTrackUsageEditionCompleted;
        
        /// <remarks/>
        public event inFlowTrackUsageEdition1230CompletedEventHandler inFlowTrackUsageEdition1230Completed;
        
        /// <remarks/>
        public event inFlowTrackUsageEdition2000CompletedEventHandler inFlowTrackUsageEdition2000Completed;
        
        /// <remarks/>
        public event inFlow2000SaveLocationInfoCompletedEventHandler inFlow2000SaveLocationInfoCompleted;
        
        /// <remarks/>
        public event inFlow2000SaveTaxOptionsCompletedEventHandler inFlow2000SaveTaxOptionsCompleted;
        
        /// <remarks/>
        public event inFlow2000SaveOrderTaxCodeCompletedEventHandler inFlow2000SaveOrderTaxCodeCompleted;
        
        /// <remarks/>
        public event inFlow2000SaveItemTaxCodeCompletedEventHandler inFlow2000SaveItemTaxCodeCompleted;
        
        /// <remarks/>
        public event inFlow2000GetLocalizedTaxCompletedEventHandler inFlow2000GetLocalizedTaxCompleted;
        
        /// <remarks/>
        public event inFlow2000GetOverviewMessagesCompletedEventHandler inFlow2000GetOverviewMessagesCompleted;
        
        /// <remarks/>
        public event LoginFlowExceptionCompletedEventHandler LoginFlowExceptionCompleted;
        
        /// <remarks/>
        public event LoginFlowExceptionEditionCompletedEventHandler LoginFlowExceptionEditionCompleted;
        
        /// <remarks/>
        public event TestIsPayPalOnlineCompletedEventHandler TestIsPayPalOnlineCompleted;
        
        /// <remarks/>
        public event TestPayPalResultsCompletedEventHandler TestPayPalResultsCompleted;
        
        /// <remarks/>
        public event RestartThreadsCompletedEventHandler RestartThreadsCompleted;
        
        /// <remarks/>
        public event CheckThreadsAreAliveCompletedEventHandler CheckThreadsAreAliveCompleted;
        
        /// <remarks/>
        public event GetLatestPatchCompletedEventHandler GetLatestPatchCompleted;
        
        /// <remarks/>
        public event CreateResellerCompletedEventHandler CreateResellerCompleted;
        
        /// <remarks/>
        public event StoreCustomerAndGenerateLicenseKeysCompletedEventHandler StoreCustomerAndGenerateLicenseKeysCompleted;
        
        /// <remarks/>
        public event ActivateProductCompletedEventHandler ActivateProductCompleted;
        
        /// <remarks/>
        public event ActivateProductWithNotesCompletedEventHandler ActivateProductWithNotesCompleted;
        
        /// <remarks/>
        public event ValidateLicenseKeyCompletedEventHandler ValidateLicenseKeyCompleted;
        
        /// <remarks/>
        public event V2RequestTrialKeyCompletedEventHandler V2RequestTrialKeyCompleted;
        
        /// <remarks/>
        public event V22ActivateProductWithNotesCompletedEventHandler V22ActivateProductWithNotesCompleted;
        
        /// <remarks/>
        public event CheckForUpdatesCompletedEventHandler CheckForUpdatesCompleted;
        
        /// <remarks/>
        public event ValidateinFlowAccountAsCustomerCompletedEventHandler ValidateinFlowAccountAsCustomerCompleted;
        
        /// <remarks/>
        public event V2GetWebAccountLicensesCompletedEventHandler V2GetWebAccountLicensesCompleted;
        
        /// <remarks/>
        public event GetinFlowAccountLicensesCompletedEventHandler GetinFlowAccountLicensesCompleted;
        
        /// <remarks/>
        public event MergeinFlowAccountsCompletedEventHandler MergeinFlowAccountsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/GetLatestSoftwareVersionNumber", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLatestSoftwareVersionNumber() {
            object[] results = this.Invoke("GetLatestSoftwareVersionNumber", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetLatestSoftwareVersionNumberAsync() {
            this.GetLatestSoftwareVersionNumberAsync(null);
        }
        
        /// <remarks/>
        public void GetLatestSoftwareVersionNumberAsync(object userState) {
            if ((this.GetLatestSoftwareVersionNumberOperationCompleted == null)) {
                this.GetLatestSoftwareVersionNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLatestSoftwareVersionNumberOperationCompleted);
            }
            this.InvokeAsync("GetLatestSoftwareVersionNumber", new object[0], this.GetLatestSoftwareVersionNumberOperationCompleted, userState);
        }
        
        private void OnGetLatestSoftwareVersionNumberOperationCompleted(object arg) {
            if ((this.GetLatestSoftwareVersionNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLatestSoftwareVersionNumberCompleted(this, new GetLatestSoftwareVersionNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/GetNewDayLimitDiscount", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public NewDayLimitDiscountResult GetNewDayLimitDiscount(string inFlowWSPwd, string hardwareKey) {
            object[] results = this.Invoke("GetNewDayLimitDiscount", new object[] {
                        inFlowWSPwd,
                        hardwareKey});
            return ((NewDayLimitDiscountResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetNewDayLimitDiscountAsync(string inFlowWSPwd, string hardwareKey) {
            this.GetNewDayLimitDiscountAsync(inFlowWSPwd, hardwareKey, null);
        }
        
        /// <remarks/>
        public void GetNewDayLimitDiscountAsync(string inFlowWSPwd, string hardwareKey, object userState) {
            if ((this.GetNewDayLimitDiscountOperationCompleted == null)) {
                this.GetNewDayLimitDiscountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewDayLimitDiscountOperationCompleted);
            }
            this.InvokeAsync("GetNewDayLimitDiscount", new object[] {
                        inFlowWSPwd,
                        hardwareKey}, this.GetNewDayLimitDiscountOperationCompleted, userState);
        }
        
        private void OnGetNewDayLimitDiscountOperationCompleted(object arg) {
            if ((this.GetNewDayLimitDiscountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewDayLimitDiscountCompleted(this, new GetNewDayLimitDiscountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/GetDayLimitDiscount", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DayLimitDiscountResult GetDayLimitDiscount(string inFlowWSPwd, string hardwareKey) {
            object[] results = this.Invoke("GetDayLimitDiscount", new object[] {
                        inFlowWSPwd,
                        hardwareKey});
            return ((DayLimitDiscountResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetDayLimitDiscountAsync(string inFlowWSPwd, string hardwareKey) {
            this.GetDayLimitDiscountAsync(inFlowWSPwd, hardwareKey, null);
        }
        
        /// <remarks/>
        public void GetDayLimitDiscountAsync(string inFlowWSPwd, string hardwareKey, object userState) {
            if ((this.GetDayLimitDiscountOperationCompleted == null)) {
                this.GetDayLimitDiscountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDayLimitDiscountOperationCompleted);
            }
            this.InvokeAsync("GetDayLimitDiscount", new object[] {
                        inFlowWSPwd,
                        hardwareKey}, this.GetDayLimitDiscountOperationCompleted, userState);
        }
        
        private void OnGetDayLimitDiscountOperationCompleted(object arg) {
            if ((this.GetDayLimitDiscountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDayLimitDiscountCompleted(this, new GetDayLimitDiscountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/IsPromoCodeValid", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsPromoCodeValid(string WebSitePassword, string promoCode) {
            object[] results = this.Invoke("IsPromoCodeValid", new object[] {
                        WebSitePassword,
                        promoCode});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void IsPromoCodeValidAsync(string WebSitePassword, string promoCode) {
            this.IsPromoCodeValidAsync(WebSitePassword, promoCode, null);
        }
        
        /// <remarks/>
        public void IsPromoCodeValidAsync(string WebSitePassword, string promoCode, object userState) {
            if ((this.IsPromoCodeValidOperationCompleted == null)) {
                this.IsPromoCodeValidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsPromoCodeValidOperationCompleted);
            }
            this.InvokeAsync("IsPromoCodeValid", new object[] {
                        WebSitePassword,
                        promoCode}, this.IsPromoCodeValidOperationCompleted, userState);
        }
        
        private void OnIsPromoCodeValidOperationCompleted(object arg) {
            if ((this.IsPromoCodeValidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsPromoCodeValidCompleted(this, new IsPromoCodeValidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/TestWebService", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TestWebService(string testString) {
            object[] results = this.Invoke("TestWebService", new object[] {
                        testString});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void TestWebServiceAsync(string testString) {
            this.TestWebServiceAsync(testString, null);
        }
        
        /// <remarks/>
        public void TestWebServiceAsync(string testString, object userState) {
            if ((this.TestWebServiceOperationCompleted == null)) {
                this.TestWebServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestWebServiceOperationCompleted);
            }
            this.InvokeAsync("TestWebService", new object[] {
                        testString}, this.TestWebServiceOperationCompleted, userState);
        }
        
        private void OnTestWebServiceOperationCompleted(object arg) {
            if ((this.TestWebServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestWebServiceCompleted(this, new TestWebServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/TestSendEmailToAdmin", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TestSendEmailToAdmin(string WSPassword) {
            object[] results = this.Invoke("TestSendEmailToAdmin", new object[] {
                        WSPassword});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void TestSendEmailToAdminAsync(string WSPassword) {
            this.TestSendEmailToAdminAsync(WSPassword, null);
        }
        
        /// <remarks/>
        public void TestSendEmailToAdminAsync(string WSPassword, object userState) {
            if ((this.TestSendEmailToAdminOperationCompleted == null)) {
                this.TestSendEmailToAdminOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestSendEmailToAdminOperationCompleted);
            }
            this.InvokeAsync("TestSendEmailToAdmin", new object[] {
                        WSPassword}, this.TestSendEmailToAdminOperationCompleted, userState);
        }
        
        private void OnTestSendEmailToAdminOperationCompleted(object arg) {
            if ((this.TestSendEmailToAdminCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestSendEmailToAdminCompleted(this, new TestSendEmailToAdminCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/TestExceptionLog", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TestExceptionLog(string WSPassword) {
            object[] results = this.Invoke("TestExceptionLog", new object[] {
                        WSPassword});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void TestExceptionLogAsync(string WSPassword) {
            this.TestExceptionLogAsync(WSPassword, null);
        }
        
        /// <remarks/>
        public void TestExceptionLogAsync(string WSPassword, object userState) {
            if ((this.TestExceptionLogOperationCompleted == null)) {
                this.TestExceptionLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestExceptionLogOperationCompleted);
            }
            this.InvokeAsync("TestExceptionLog", new object[] {
                        WSPassword}, this.TestExceptionLogOperationCompleted, userState);
        }
        
        private void OnTestExceptionLogOperationCompleted(object arg) {
            if ((this.TestExceptionLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestExceptionLogCompleted(this, new TestExceptionLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/TurnOnOffTestingPromotion", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TurnOnOffTestingPromotion(string WSPassword, string emailAllUsersPassword, bool isTestingPromotion) {
            object[] results = this.Invoke("TurnOnOffTestingPromotion", new object[] {
                        WSPassword,
                        emailAllUsersPassword,
                        isTestingPromotion});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void TurnOnOffTestingPromotionAsync(string WSPassword, string emailAllUsersPassword, bool isTestingPromotion) {
            this.TurnOnOffTestingPromotionAsync(WSPassword, emailAllUsersPassword, isTestingPromotion, null);
        }
        
        /// <remarks/>
        public void TurnOnOffTestingPromotionAsync(string WSPassword, string emailAllUsersPassword, bool isTestingPromotion, object userState) {
            if ((this.TurnOnOffTestingPromotionOperationCompleted == null)) {
                this.TurnOnOffTestingPromotionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTurnOnOffTestingPromotionOperationCompleted);
            }
            this.InvokeAsync("TurnOnOffTestingPromotion", new object[] {
                        WSPassword,
                        emailAllUsersPassword,
                        isTestingPromotion}, this.TurnOnOffTestingPromotionOperationCompleted, userState);
        }
        
        private void OnTurnOnOffTestingPromotionOperationCompleted(object arg) {
            if ((this.TurnOnOffTestingPromotionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TurnOnOffTestingPromotionCompleted(this, new TurnOnOffTestingPromotionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/UpdatePromotionAndSendEmailOutNow", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdatePromotionAndSendEmailOutNow(string WSPassword, string emailAllUsersPassword, string emailSubject, string emailTitle, string emailBody, bool sendUpdateToAllOldRegistration, bool sendUpdateToSubsequentRegistration) {
            object[] results = this.Invoke("UpdatePromotionAndSendEmailOutNow", new object[] {
                        WSPassword,
                        emailAllUsersPassword,
                        emailSubject,
                        emailTitle,
                        emailBody,
                        sendUpdateToAllOldRegistration,
                        sendUpdateToSubsequentRegistration});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void UpdatePromotionAndSendEmailOutNowAsync(string WSPassword, string emailAllUsersPassword, string emailSubject, string emailTitle, string emailBody, bool sendUpdateToAllOldRegistration, bool sendUpdateToSubsequentRegistration) {
            this.UpdatePromotionAndSendEmailOutNowAsync(WSPassword, emailAllUsersPassword, emailSubject, emailTitle, emailBody, sendUpdateToAllOldRegistration, sendUpdateToSubsequentRegistration, null);
        }
        
        /// <remarks/>
        public void UpdatePromotionAndSendEmailOutNowAsync(string WSPassword, string emailAllUsersPassword, string emailSubject, string emailTitle, string emailBody, bool sendUpdateToAllOldRegistration, bool sendUpdateToSubsequentRegistration, object userState) {
            if ((this.UpdatePromotionAndSendEmailOutNowOperationCompleted == null)) {
                this.UpdatePromotionAndSendEmailOutNowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePromotionAndSendEmailOutNowOperationCompleted);
            }
            this.InvokeAsync("UpdatePromotionAndSendEmailOutNow", new object[] {
                        WSPassword,
                        emailAllUsersPassword,
                        emailSubject,
                        emailTitle,
                        emailBody,
                        sendUpdateToAllOldRegistration,
                        sendUpdateToSubsequentRegistration}, this.UpdatePromotionAndSendEmailOutNowOperationCompleted, userState);
        }
        
        private void OnUpdatePromotionAndSendEmailOutNowOperationCompleted(object arg) {
            if ((this.UpdatePromotionAndSendEmailOutNowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePromotionAndSendEmailOutNowCompleted(this, new UpdatePromotionAndSendEmailOutNowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/inFlowRegisterEmail", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool inFlowRegisterEmail(string inFlowWSPwd, string dbGUID, string contactName, string email, bool sendUpdates) {
            object[] results = this.Invoke("inFlowRegisterEmail", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        contactName,
                        email,
                        sendUpdates});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void inFlowRegisterEmailAsync(string inFlowWSPwd, string dbGUID, string contactName, string email, bool sendUpdates) {
            this.inFlowRegisterEmailAsync(inFlowWSPwd, dbGUID, contactName, email, sendUpdates, null);
        }
        
        /// <remarks/>
        public void inFlowRegisterEmailAsync(string inFlowWSPwd, string dbGUID, string contactName, string email, bool sendUpdates, object userState) {
            if ((this.inFlowRegisterEmailOperationCompleted == null)) {
                this.inFlowRegisterEmailOperationCompleted = new System.Threading.SendOrPostCallback(this.OninFlowRegisterEmailOperationCompleted);
            }
            this.InvokeAsync("inFlowRegisterEmail", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        contactName,
                        email,
                        sendUpdates}, this.inFlowRegisterEmailOperationCompleted, userState);
        }
        
        private void OninFlowRegisterEmailOperationCompleted(object arg) {
            if ((this.inFlowRegisterEmailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inFlowRegisterEmailCompleted(this, new inFlowRegisterEmailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/inFlowRegisterEmail2117", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool inFlowRegisterEmail2117(string inFlowWSPwd, string dbGUID, string hardwareKey, string contactName, string email, bool sendUpdates) {
            object[] results = this.Invoke("inFlowRegisterEmail2117", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        hardwareKey,
                        contactName,
                        email,
                        sendUpdates});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void inFlowRegisterEmail2117Async(string inFlowWSPwd, string dbGUID, string hardwareKey, string contactName, string email, bool sendUpdates) {
            this.inFlowRegisterEmail2117Async(inFlowWSPwd, dbGUID, hardwareKey, contactName, email, sendUpdates, null);
        }
        
        /// <remarks/>
        public void inFlowRegisterEmail2117Async(string inFlowWSPwd, string dbGUID, string hardwareKey, string contactName, string email, bool sendUpdates, object userState) {
            if ((this.inFlowRegisterEmail2117OperationCompleted == null)) {
                this.inFlowRegisterEmail2117OperationCompleted = new System.Threading.SendOrPostCallback(this.OninFlowRegisterEmail2117OperationCompleted);
            }
            this.InvokeAsync("inFlowRegisterEmail2117", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        hardwareKey,
                        contactName,
                        email,
                        sendUpdates}, this.inFlowRegisterEmail2117OperationCompleted, userState);
        }
        
        private void OninFlowRegisterEmail2117OperationCompleted(object arg) {
            if ((this.inFlowRegisterEmail2117Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inFlowRegisterEmail2117Completed(this, new inFlowRegisterEmail2117CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/RegisterEmail", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RegisterEmail(string WebSitePassword, string contactName, string email, bool sendUpdates) {
            object[] results = this.Invoke("RegisterEmail", new object[] {
                        WebSitePassword,
                        contactName,
                        email,
                        sendUpdates});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void RegisterEmailAsync(string WebSitePassword, string contactName, string email, bool sendUpdates) {
            this.RegisterEmailAsync(WebSitePassword, contactName, email, sendUpdates, null);
        }
        
        /// <remarks/>
        public void RegisterEmailAsync(string WebSitePassword, string contactName, string email, bool sendUpdates, object userState) {
            if ((this.RegisterEmailOperationCompleted == null)) {
                this.RegisterEmailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterEmailOperationCompleted);
            }
            this.InvokeAsync("RegisterEmail", new object[] {
                        WebSitePassword,
                        contactName,
                        email,
                        sendUpdates}, this.RegisterEmailOperationCompleted, userState);
        }
        
        private void OnRegisterEmailOperationCompleted(object arg) {
            if ((this.RegisterEmailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterEmailCompleted(this, new RegisterEmailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/RegisterEmailWithReseller", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RegisterEmailWithReseller(string WebSitePassword, string contactName, string email, bool sendUpdates, int resellerId) {
            object[] results = this.Invoke("RegisterEmailWithReseller", new object[] {
                        WebSitePassword,
                        contactName,
                        email,
                        sendUpdates,
                        resellerId});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void RegisterEmailWithResellerAsync(string WebSitePassword, string contactName, string email, bool sendUpdates, int resellerId) {
            this.RegisterEmailWithResellerAsync(WebSitePassword, contactName, email, sendUpdates, resellerId, null);
        }
        
        /// <remarks/>
        public void RegisterEmailWithResellerAsync(string WebSitePassword, string contactName, string email, bool sendUpdates, int resellerId, object userState) {
            if ((this.RegisterEmailWithResellerOperationCompleted == null)) {
                this.RegisterEmailWithResellerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterEmailWithResellerOperationCompleted);
            }
            this.InvokeAsync("RegisterEmailWithReseller", new object[] {
                        WebSitePassword,
                        contactName,
                        email,
                        sendUpdates,
                        resellerId}, this.RegisterEmailWithResellerOperationCompleted, userState);
        }
        
        private void OnRegisterEmailWithResellerOperationCompleted(object arg) {
            if ((this.RegisterEmailWithResellerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterEmailWithResellerCompleted(this, new RegisterEmailWithResellerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/inFlowTrackUsage", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool inFlowTrackUsage(string inFlowWSPwd, string dbGUID, string inFlowVersion, int totalAccessed, string[] actionTypes, int[] totalActionPerformed) {
            object[] results = this.Invoke("inFlowTrackUsage", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        inFlowVersion,
                        totalAccessed,
                        actionTypes,
                        totalActionPerformed});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void inFlowTrackUsageAsync(string inFlowWSPwd, string dbGUID, string inFlowVersion, int totalAccessed, string[] actionTypes, int[] totalActionPerformed) {
            this.inFlowTrackUsageAsync(inFlowWSPwd, dbGUID, inFlowVersion, totalAccessed, actionTypes, totalActionPerformed, null);
        }
        
        /// <remarks/>
        public void inFlowTrackUsageAsync(string inFlowWSPwd, string dbGUID, string inFlowVersion, int totalAccessed, string[] actionTypes, int[] totalActionPerformed, object userState) {
            if ((this.inFlowTrackUsageOperationCompleted == null)) {
                this.inFlowTrackUsageOperationCompleted = new System.Threading.SendOrPostCallback(this.OninFlowTrackUsageOperationCompleted);
            }
            this.InvokeAsync("inFlowTrackUsage", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        inFlowVersion,
                        totalAccessed,
                        actionTypes,
                        totalActionPerformed}, this.inFlowTrackUsageOperationCompleted, userState);
        }
        
        private void OninFlowTrackUsageOperationCompleted(object arg) {
            if ((this.inFlowTrackUsageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inFlowTrackUsageCompleted(this, new inFlowTrackUsageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/inFlowTrackUsageEdition", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool inFlowTrackUsageEdition(string inFlowWSPwd, string dbGUID, string inFlowVersion, string inFlowEdition, int totalAccessed, string[] actionTypes, int[] totalActionPerformed) {
            object[] results = this.Invoke("inFlowTrackUsageEdition", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        inFlowVersion,
                        inFlowEdition,
                        totalAccessed,
                        actionTypes,
                        totalActionPerformed});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void inFlowTrackUsageEditionAsync(string inFlowWSPwd, string dbGUID, string inFlowVersion, string inFlowEdition, int totalAccessed, string[] actionTypes, int[] totalActionPerformed) {
            this.inFlowTrackUsageEditionAsync(inFlowWSPwd, dbGUID, inFlowVersion, inFlowEdition, totalAccessed, actionTypes, totalActionPerformed, null);
        }
        
        /// <remarks/>
        public void inFlowTrackUsageEditionAsync(string inFlowWSPwd, string dbGUID, string inFlowVersion, string inFlowEdition, int totalAccessed, string[] actionTypes, int[] totalActionPerformed, object userState) {
            if ((this.inFlowTrackUsageEditionOperationCompleted == null)) {
                this.inFlowTrackUsageEditionOperationCompleted = new System.Threading.SendOrPostCallback(this.OninFlowTrackUsageEditionOperationCompleted);
            }
            this.InvokeAsync("inFlowTrackUsageEdition", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        inFlowVersion,
                        inFlowEdition,
                        totalAccessed,
                        actionTypes,
                        totalActionPerformed}, this.inFlowTrackUsageEditionOperationCompleted, userState);
        }
        
        private void OninFlowTrackUsageEditionOperationCompleted(object arg) {
            if ((this.inFlowTrackUsageEditionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inFlowTrackUsageEditionCompleted(this, new inFlowTrackUsageEditionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/inFlowTrackUsageEdition1230", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool inFlowTrackUsageEdition1230(string inFlowWSPwd, string dbGUID, string inFlowVersion, string inFlowEdition, int totalAccessed, string[] actionTypes, int[] totalActionPerformed, string[] fieldTypes, int[] count) {
            object[] results = this.Invoke("inFlowTrackUsageEdition1230", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        inFlowVersion,
                        inFlowEdition,
                        totalAccessed,
                        actionTypes,
                        totalActionPerformed,
                        fieldTypes,
                        count});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void inFlowTrackUsageEdition1230Async(string inFlowWSPwd, string dbGUID, string inFlowVersion, string inFlowEdition, int totalAccessed, string[] actionTypes, int[] totalActionPerformed, string[] fieldTypes, int[] count) {
            this.inFlowTrackUsageEdition1230Async(inFlowWSPwd, dbGUID, inFlowVersion, inFlowEdition, totalAccessed, actionTypes, totalActionPerformed, fieldTypes, count, null);
        }
        
        /// <remarks/>
        public void inFlowTrackUsageEdition1230Async(string inFlowWSPwd, string dbGUID, string inFlowVersion, string inFlowEdition, int totalAccessed, string[] actionTypes, int[] totalActionPerformed, string[] fieldTypes, int[] count, object userState) {
            if ((this.inFlowTrackUsageEdition1230OperationCompleted == null)) {
                this.inFlowTrackUsageEdition1230OperationCompleted = new System.Threading.SendOrPostCallback(this.OninFlowTrackUsageEdition1230OperationCompleted);
            }
            this.InvokeAsync("inFlowTrackUsageEdition1230", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        inFlowVersion,
                        inFlowEdition,
                        totalAccessed,
                        actionTypes,
                        totalActionPerformed,
                        fieldTypes,
                        count}, this.inFlowTrackUsageEdition1230OperationCompleted, userState);
        }
        
        private void OninFlowTrackUsageEdition1230OperationCompleted(object arg) {
            if ((this.inFlowTrackUsageEdition1230Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inFlowTrackUsageEdition1230Completed(this, new inFlowTrackUsageEdition1230CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/inFlowTrackUsageEdition2000", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool inFlowTrackUsageEdition2000(string inFlowWSPwd, string dbGUID, string hardwareKey, string inFlowVersion, string inFlowEdition, int totalAccessed, string[] actionTypes, int[] totalActionPerformed, string[] fieldTypes, int[] count) {
            object[] results = this.Invoke("inFlowTrackUsageEdition2000", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        hardwareKey,
                        inFlowVersion,
                        inFlowEdition,
                        totalAccessed,
                        actionTypes,
                        totalActionPerformed,
                        fieldTypes,
                        count});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void inFlowTrackUsageEdition2000Async(string inFlowWSPwd, string dbGUID, string hardwareKey, string inFlowVersion, string inFlowEdition, int totalAccessed, string[] actionTypes, int[] totalActionPerformed, string[] fieldTypes, int[] count) {
            this.inFlowTrackUsageEdition2000Async(inFlowWSPwd, dbGUID, hardwareKey, inFlowVersion, inFlowEdition, totalAccessed, actionTypes, totalActionPerformed, fieldTypes, count, null);
        }
        
        /// <remarks/>
        public void inFlowTrackUsageEdition2000Async(string inFlowWSPwd, string dbGUID, string hardwareKey, string inFlowVersion, string inFlowEdition, int totalAccessed, string[] actionTypes, int[] totalActionPerformed, string[] fieldTypes, int[] count, object userState) {
            if ((this.inFlowTrackUsageEdition2000OperationCompleted == null)) {
                this.inFlowTrackUsageEdition2000OperationCompleted = new System.Threading.SendOrPostCallback(this.OninFlowTrackUsageEdition2000OperationCompleted);
            }
            this.InvokeAsync("inFlowTrackUsageEdition2000", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        hardwareKey,
                        inFlowVersion,
                        inFlowEdition,
                        totalAccessed,
                        actionTypes,
                        totalActionPerformed,
                        fieldTypes,
                        count}, this.inFlowTrackUsageEdition2000OperationCompleted, userState);
        }
        
        private void OninFlowTrackUsageEdition2000OperationCompleted(object arg) {
            if ((this.inFlowTrackUsageEdition2000Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inFlowTrackUsageEdition2000Completed(this, new inFlowTrackUsageEdition2000CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/inFlow2000SaveLocationInfo", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool inFlow2000SaveLocationInfo(string inFlowWSPwd, string dbGUID, string hardwareKey, string city, string state, string country, string postalCode, string windowsIP, string windowsLocale) {
            object[] results = this.Invoke("inFlow2000SaveLocationInfo", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        hardwareKey,
                        city,
                        state,
                        country,
                        postalCode,
                        windowsIP,
                        windowsLocale});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void inFlow2000SaveLocationInfoAsync(string inFlowWSPwd, string dbGUID, string hardwareKey, string city, string state, string country, string postalCode, string windowsIP, string windowsLocale) {
            this.inFlow2000SaveLocationInfoAsync(inFlowWSPwd, dbGUID, hardwareKey, city, state, country, postalCode, windowsIP, windowsLocale, null);
        }
        
        /// <remarks/>
        public void inFlow2000SaveLocationInfoAsync(string inFlowWSPwd, string dbGUID, string hardwareKey, string city, string state, string country, string postalCode, string windowsIP, string windowsLocale, object userState) {
            if ((this.inFlow2000SaveLocationInfoOperationCompleted == null)) {
                this.inFlow2000SaveLocationInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OninFlow2000SaveLocationInfoOperationCompleted);
            }
            this.InvokeAsync("inFlow2000SaveLocationInfo", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        hardwareKey,
                        city,
                        state,
                        country,
                        postalCode,
                        windowsIP,
                        windowsLocale}, this.inFlow2000SaveLocationInfoOperationCompleted, userState);
        }
        
        private void OninFlow2000SaveLocationInfoOperationCompleted(object arg) {
            if ((this.inFlow2000SaveLocationInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inFlow2000SaveLocationInfoCompleted(this, new inFlow2000SaveLocationInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/inFlow2000SaveTaxOptions", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool inFlow2000SaveTaxOptions(string inFlowWSPwd, string dbGUID, string hardwareKey, bool chargeTaxes, bool showSecondaryTax, bool showItemTax) {
            object[] results = this.Invoke("inFlow2000SaveTaxOptions", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        hardwareKey,
                        chargeTaxes,
                        showSecondaryTax,
                        showItemTax});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void inFlow2000SaveTaxOptionsAsync(string inFlowWSPwd, string dbGUID, string hardwareKey, bool chargeTaxes, bool showSecondaryTax, bool showItemTax) {
            this.inFlow2000SaveTaxOptionsAsync(inFlowWSPwd, dbGUID, hardwareKey, chargeTaxes, showSecondaryTax, showItemTax, null);
        }
        
        /// <remarks/>
        public void inFlow2000SaveTaxOptionsAsync(string inFlowWSPwd, string dbGUID, string hardwareKey, bool chargeTaxes, bool showSecondaryTax, bool showItemTax, object userState) {
            if ((this.inFlow2000SaveTaxOptionsOperationCompleted == null)) {
                this.inFlow2000SaveTaxOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OninFlow2000SaveTaxOptionsOperationCompleted);
            }
            this.InvokeAsync("inFlow2000SaveTaxOptions", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        hardwareKey,
                        chargeTaxes,
                        showSecondaryTax,
                        showItemTax}, this.inFlow2000SaveTaxOptionsOperationCompleted, userState);
        }
        
        private void OninFlow2000SaveTaxOptionsOperationCompleted(object arg) {
            if ((this.inFlow2000SaveTaxOptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inFlow2000SaveTaxOptionsCompleted(this, new inFlow2000SaveTaxOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/inFlow2000SaveOrderTaxCode", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool inFlow2000SaveOrderTaxCode(string inFlowWSPwd, string dbGUID, string hardwareKey, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] OrderTaxCode[] taxCodes) {
            object[] results = this.Invoke("inFlow2000SaveOrderTaxCode", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        hardwareKey,
                        taxCodes});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void inFlow2000SaveOrderTaxCodeAsync(string inFlowWSPwd, string dbGUID, string hardwareKey, OrderTaxCode[] taxCodes) {
            this.inFlow2000SaveOrderTaxCodeAsync(inFlowWSPwd, dbGUID, hardwareKey, taxCodes, null);
        }
        
        /// <remarks/>
        public void inFlow2000SaveOrderTaxCodeAsync(string inFlowWSPwd, string dbGUID, string hardwareKey, OrderTaxCode[] taxCodes, object userState) {
            if ((this.inFlow2000SaveOrderTaxCodeOperationCompleted == null)) {
                this.inFlow2000SaveOrderTaxCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OninFlow2000SaveOrderTaxCodeOperationCompleted);
            }
            this.InvokeAsync("inFlow2000SaveOrderTaxCode", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        hardwareKey,
                        taxCodes}, this.inFlow2000SaveOrderTaxCodeOperationCompleted, userState);
        }
        
        private void OninFlow2000SaveOrderTaxCodeOperationCompleted(object arg) {
            if ((this.inFlow2000SaveOrderTaxCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inFlow2000SaveOrderTaxCodeCompleted(this, new inFlow2000SaveOrderTaxCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/inFlow2000SaveItemTaxCode", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool inFlow2000SaveItemTaxCode(string inFlowWSPwd, string dbGUID, string hardwareKey, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] ItemTaxCode[] taxCodes) {
            object[] results = this.Invoke("inFlow2000SaveItemTaxCode", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        hardwareKey,
                        taxCodes});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void inFlow2000SaveItemTaxCodeAsync(string inFlowWSPwd, string dbGUID, string hardwareKey, ItemTaxCode[] taxCodes) {
            this.inFlow2000SaveItemTaxCodeAsync(inFlowWSPwd, dbGUID, hardwareKey, taxCodes, null);
        }
        
        /// <remarks/>
        public void inFlow2000SaveItemTaxCodeAsync(string inFlowWSPwd, string dbGUID, string hardwareKey, ItemTaxCode[] taxCodes, object userState) {
            if ((this.inFlow2000SaveItemTaxCodeOperationCompleted == null)) {
                this.inFlow2000SaveItemTaxCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OninFlow2000SaveItemTaxCodeOperationCompleted);
            }
            this.InvokeAsync("inFlow2000SaveItemTaxCode", new object[] {
                        inFlowWSPwd,
                        dbGUID,
                        hardwareKey,
                        taxCodes}, this.inFlow2000SaveItemTaxCodeOperationCompleted, userState);
        }
        
        private void OninFlow2000SaveItemTaxCodeOperationCompleted(object arg) {
            if ((this.inFlow2000SaveItemTaxCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inFlow2000SaveItemTaxCodeCompleted(this, new inFlow2000SaveItemTaxCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/inFlow2000GetLocalizedTax", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LocalizedTax inFlow2000GetLocalizedTax(string inFlowWSPwd, string city, string state, string country, string postalCode, string windowsIP, string windowsLocale) {
            object[] results = this.Invoke("inFlow2000GetLocalizedTax", new object[] {
                        inFlowWSPwd,
                        city,
                        state,
                        country,
                        postalCode,
                        windowsIP,
                        windowsLocale});
            return ((LocalizedTax)(results[0]));
        }
        
        /// <remarks/>
        public void inFlow2000GetLocalizedTaxAsync(string inFlowWSPwd, string city, string state, string country, string postalCode, string windowsIP, string windowsLocale) {
            this.inFlow2000GetLocalizedTaxAsync(inFlowWSPwd, city, state, country, postalCode, windowsIP, windowsLocale, null);
        }
        
        /// <remarks/>
        public void inFlow2000GetLocalizedTaxAsync(string inFlowWSPwd, string city, string state, string country, string postalCode, string windowsIP, string windowsLocale, object userState) {
            if ((this.inFlow2000GetLocalizedTaxOperationCompleted == null)) {
                this.inFlow2000GetLocalizedTaxOperationCompleted = new System.Threading.SendOrPostCallback(this.OninFlow2000GetLocalizedTaxOperationCompleted);
            }
            this.InvokeAsync("inFlow2000GetLocalizedTax", new object[] {
                        inFlowWSPwd,
                        city,
                        state,
                        country,
                        postalCode,
                        windowsIP,
                        windowsLocale}, this.inFlow2000GetLocalizedTaxOperationCompleted, userState);
        }
        
        private void OninFlow2000GetLocalizedTaxOperationCompleted(object arg) {
            if ((this.inFlow2000GetLocalizedTaxCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inFlow2000GetLocalizedTaxCompleted(this, new inFlow2000GetLocalizedTaxCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/inFlow2000GetOverviewMessages", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public OverviewMessage[] inFlow2000GetOverviewMessages(string inFlowWSPwd, System.DateTime lastSynchDttm, bool includeTestingMsg) {
            object[] results = this.Invoke("inFlow2000GetOverviewMessages", new object[] {
                        inFlowWSPwd,
                        lastSynchDttm,
                        includeTestingMsg});
            return ((OverviewMessage[])(results[0]));
        }
        
        /// <remarks/>
        public void inFlow2000GetOverviewMessagesAsync(string inFlowWSPwd, System.DateTime lastSynchDttm, bool includeTestingMsg) {
            this.inFlow2000GetOverviewMessagesAsync(inFlowWSPwd, lastSynchDttm, includeTestingMsg, null);
        }
        
        /// <remarks/>
        public void inFlow2000GetOverviewMessagesAsync(string inFlowWSPwd, System.DateTime lastSynchDttm, bool includeTestingMsg, object userState) {
            if ((this.inFlow2000GetOverviewMessagesOperationCompleted == null)) {
                this.inFlow2000GetOverviewMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OninFlow2000GetOverviewMessagesOperationCompleted);
            }
            this.InvokeAsync("inFlow2000GetOverviewMessages", new object[] {
                        inFlowWSPwd,
                        lastSynchDttm,
                        includeTestingMsg}, this.inFlow2000GetOverviewMessagesOperationCompleted, userState);
        }
        
        private void OninFlow2000GetOverviewMessagesOperationCompleted(object arg) {
            if ((this.inFlow2000GetOverviewMessagesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.inFlow2000GetOverviewMessagesCompleted(this, new inFlow2000GetOverviewMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/LoginFlowException", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LoginFlowException(string inFlowWSPwd, string msg, string stacktrace) {
            object[] results = this.Invoke("LoginFlowException", new object[] {
                        inFlowWSPwd,
                        msg,
                        stacktrace});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void LoginFlowExceptionAsync(string inFlowWSPwd, string msg, string stacktrace) {
            this.LoginFlowExceptionAsync(inFlowWSPwd, msg, stacktrace, null);
        }
        
        /// <remarks/>
        public void LoginFlowExceptionAsync(string inFlowWSPwd, string msg, string stacktrace, object userState) {
            if ((this.LoginFlowExceptionOperationCompleted == null)) {
                this.LoginFlowExceptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginFlowExceptionOperationCompleted);
            }
            this.InvokeAsync("LoginFlowException", new object[] {
                        inFlowWSPwd,
                        msg,
                        stacktrace}, this.LoginFlowExceptionOperationCompleted, userState);
        }
        
        private void OnLoginFlowExceptionOperationCompleted(object arg) {
            if ((this.LoginFlowExceptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginFlowExceptionCompleted(this, new LoginFlowExceptionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/LoginFlowExceptionEdition", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LoginFlowExceptionEdition(string inFlowWSPwd, string msg, string stacktrace, string inFlowVersion, string inFlowEdition) {
            object[] results = this.Invoke("LoginFlowExceptionEdition", new object[] {
                        inFlowWSPwd,
                        msg,
                        stacktrace,
                        inFlowVersion,
                        inFlowEdition});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void LoginFlowExceptionEditionAsync(string inFlowWSPwd, string msg, string stacktrace, string inFlowVersion, string inFlowEdition) {
            this.LoginFlowExceptionEditionAsync(inFlowWSPwd, msg, stacktrace, inFlowVersion, inFlowEdition, null);
        }
        
        /// <remarks/>
        public void LoginFlowExceptionEditionAsync(string inFlowWSPwd, string msg, string stacktrace, string inFlowVersion, string inFlowEdition, object userState) {
            if ((this.LoginFlowExceptionEditionOperationCompleted == null)) {
                this.LoginFlowExceptionEditionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginFlowExceptionEditionOperationCompleted);
            }
            this.InvokeAsync("LoginFlowExceptionEdition", new object[] {
                        inFlowWSPwd,
                        msg,
                        stacktrace,
                        inFlowVersion,
                        inFlowEdition}, this.LoginFlowExceptionEditionOperationCompleted, userState);
        }
        
        private void OnLoginFlowExceptionEditionOperationCompleted(object arg) {
            if ((this.LoginFlowExceptionEditionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginFlowExceptionEditionCompleted(this, new LoginFlowExceptionEditionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/TestIsPayPalOnline", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool TestIsPayPalOnline(string WSPassword) {
            object[] results = this.Invoke("TestIsPayPalOnline", new object[] {
                        WSPassword});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void TestIsPayPalOnlineAsync(string WSPassword) {
            this.TestIsPayPalOnlineAsync(WSPassword, null);
        }
        
        /// <remarks/>
        public void TestIsPayPalOnlineAsync(string WSPassword, object userState) {
            if ((this.TestIsPayPalOnlineOperationCompleted == null)) {
                this.TestIsPayPalOnlineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestIsPayPalOnlineOperationCompleted);
            }
            this.InvokeAsync("TestIsPayPalOnline", new object[] {
                        WSPassword}, this.TestIsPayPalOnlineOperationCompleted, userState);
        }
        
        private void OnTestIsPayPalOnlineOperationCompleted(object arg) {
            if ((this.TestIsPayPalOnlineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestIsPayPalOnlineCompleted(this, new TestIsPayPalOnlineCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/TestPayPalResults", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] TestPayPalResults(string WSPassword) {
            object[] results = this.Invoke("TestPayPalResults", new object[] {
                        WSPassword});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void TestPayPalResultsAsync(string WSPassword) {
            this.TestPayPalResultsAsync(WSPassword, null);
        }
        
        /// <remarks/>
        public void TestPayPalResultsAsync(string WSPassword, object userState) {
            if ((this.TestPayPalResultsOperationCompleted == null)) {
                this.TestPayPalResultsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTestPayPalResultsOperationCompleted);
            }
            this.InvokeAsync("TestPayPalResults", new object[] {
                        WSPassword}, this.TestPayPalResultsOperationCompleted, userState);
        }
        
        private void OnTestPayPalResultsOperationCompleted(object arg) {
            if ((this.TestPayPalResultsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TestPayPalResultsCompleted(this, new TestPayPalResultsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/RestartThreads", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RestartThreads(string WSPassword) {
            object[] results = this.Invoke("RestartThreads", new object[] {
                        WSPassword});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void RestartThreadsAsync(string WSPassword) {
            this.RestartThreadsAsync(WSPassword, null);
        }
        
        /// <remarks/>
        public void RestartThreadsAsync(string WSPassword, object userState) {
            if ((this.RestartThreadsOperationCompleted == null)) {
                this.RestartThreadsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRestartThreadsOperationCompleted);
            }
            this.InvokeAsync("RestartThreads", new object[] {
                        WSPassword}, this.RestartThreadsOperationCompleted, userState);
        }
        
        private void OnRestartThreadsOperationCompleted(object arg) {
            if ((this.RestartThreadsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RestartThreadsCompleted(this, new RestartThreadsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/CheckThreadsAreAlive", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckThreadsAreAlive(string WSPassword) {
            object[] results = this.Invoke("CheckThreadsAreAlive", new object[] {
                        WSPassword});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CheckThreadsAreAliveAsync(string WSPassword) {
            this.CheckThreadsAreAliveAsync(WSPassword, null);
        }
        
        /// <remarks/>
        public void CheckThreadsAreAliveAsync(string WSPassword, object userState) {
            if ((this.CheckThreadsAreAliveOperationCompleted == null)) {
                this.CheckThreadsAreAliveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckThreadsAreAliveOperationCompleted);
            }
            this.InvokeAsync("CheckThreadsAreAlive", new object[] {
                        WSPassword}, this.CheckThreadsAreAliveOperationCompleted, userState);
        }
        
        private void OnCheckThreadsAreAliveOperationCompleted(object arg) {
            if ((this.CheckThreadsAreAliveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckThreadsAreAliveCompleted(this, new CheckThreadsAreAliveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/GetLatestPatch", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetLatestPatch() {
            object[] results = this.Invoke("GetLatestPatch", new object[0]);
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void GetLatestPatchAsync() {
            this.GetLatestPatchAsync(null);
        }
        
        /// <remarks/>
        public void GetLatestPatchAsync(object userState) {
            if ((this.GetLatestPatchOperationCompleted == null)) {
                this.GetLatestPatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLatestPatchOperationCompleted);
            }
            this.InvokeAsync("GetLatestPatch", new object[0], this.GetLatestPatchOperationCompleted, userState);
        }
        
        private void OnGetLatestPatchOperationCompleted(object arg) {
            if ((this.GetLatestPatchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLatestPatchCompleted(this, new GetLatestPatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/CreateReseller", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreateReseller(string WSPassword, string name, string phone, string fax, string email, string address1, string address2, string city, string state, string country, string postalCode, string website, string description, int numOfEmployeesEnum, int annualRevenueEnum, string contactName, string contactTitle, string contactPhone, string contactMobile, string contactFax, bool isApproved, bool isActive, int resellerPackage, bool hasSupportPackage) {
            object[] results = this.Invoke("CreateReseller", new object[] {
                        WSPassword,
                        name,
                        phone,
                        fax,
                        email,
                        address1,
                        address2,
                        city,
                        state,
                        country,
                        postalCode,
                        website,
                        description,
                        numOfEmployeesEnum,
                        annualRevenueEnum,
                        contactName,
                        contactTitle,
                        contactPhone,
                        contactMobile,
                        contactFax,
                        isApproved,
                        isActive,
                        resellerPackage,
                        hasSupportPackage});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CreateResellerAsync(string WSPassword, string name, string phone, string fax, string email, string address1, string address2, string city, string state, string country, string postalCode, string website, string description, int numOfEmployeesEnum, int annualRevenueEnum, string contactName, string contactTitle, string contactPhone, string contactMobile, string contactFax, bool isApproved, bool isActive, int resellerPackage, bool hasSupportPackage) {
            this.CreateResellerAsync(WSPassword, name, phone, fax, email, address1, address2, city, state, country, postalCode, website, description, numOfEmployeesEnum, annualRevenueEnum, contactName, contactTitle, contactPhone, contactMobile, contactFax, isApproved, isActive, resellerPackage, hasSupportPackage, null);
        }
        
        /// <remarks/>
        public void CreateResellerAsync(string WSPassword, string name, string phone, string fax, string email, string address1, string address2, string city, string state, string country, string postalCode, string website, string description, int numOfEmployeesEnum, int annualRevenueEnum, string contactName, string contactTitle, string contactPhone, string contactMobile, string contactFax, bool isApproved, bool isActive, int resellerPackage, bool hasSupportPackage, object userState) {
            if ((this.CreateResellerOperationCompleted == null)) {
                this.CreateResellerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateResellerOperationCompleted);
            }
            this.InvokeAsync("CreateReseller", new object[] {
                        WSPassword,
                        name,
                        phone,
                        fax,
                        email,
                        address1,
                        address2,
                        city,
                        state,
                        country,
                        postalCode,
                        website,
                        description,
                        numOfEmployeesEnum,
                        annualRevenueEnum,
                        contactName,
                        contactTitle,
                        contactPhone,
                        contactMobile,
                        contactFax,
                        isApproved,
                        isActive,
                        resellerPackage,
                        hasSupportPackage}, this.CreateResellerOperationCompleted, userState);
        }
        
        private void OnCreateResellerOperationCompleted(object arg) {
            if ((this.CreateResellerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateResellerCompleted(this, new CreateResellerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/StoreCustomerAndGenerateLicenseKeys", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] StoreCustomerAndGenerateLicenseKeys(string WSPassword, string customerName, string customerEmail, int numOfRKeys, int numOfPKeys) {
            object[] results = this.Invoke("StoreCustomerAndGenerateLicenseKeys", new object[] {
                        WSPassword,
                        customerName,
                        customerEmail,
                        numOfRKeys,
                        numOfPKeys});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        public void StoreCustomerAndGenerateLicenseKeysAsync(string WSPassword, string customerName, string customerEmail, int numOfRKeys, int numOfPKeys) {
            this.StoreCustomerAndGenerateLicenseKeysAsync(WSPassword, customerName, customerEmail, numOfRKeys, numOfPKeys, null);
        }
        
        /// <remarks/>
        public void StoreCustomerAndGenerateLicenseKeysAsync(string WSPassword, string customerName, string customerEmail, int numOfRKeys, int numOfPKeys, object userState) {
            if ((this.StoreCustomerAndGenerateLicenseKeysOperationCompleted == null)) {
                this.StoreCustomerAndGenerateLicenseKeysOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreCustomerAndGenerateLicenseKeysOperationCompleted);
            }
            this.InvokeAsync("StoreCustomerAndGenerateLicenseKeys", new object[] {
                        WSPassword,
                        customerName,
                        customerEmail,
                        numOfRKeys,
                        numOfPKeys}, this.StoreCustomerAndGenerateLicenseKeysOperationCompleted, userState);
        }
        
        private void OnStoreCustomerAndGenerateLicenseKeysOperationCompleted(object arg) {
            if ((this.StoreCustomerAndGenerateLicenseKeysCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StoreCustomerAndGenerateLicenseKeysCompleted(this, new StoreCustomerAndGenerateLicenseKeysCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/ActivateProduct", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ActivateProduct(string licenseKey, string hardwareHash) {
            object[] results = this.Invoke("ActivateProduct", new object[] {
                        licenseKey,
                        hardwareHash});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ActivateProductAsync(string licenseKey, string hardwareHash) {
            this.ActivateProductAsync(licenseKey, hardwareHash, null);
        }
        
        /// <remarks/>
        public void ActivateProductAsync(string licenseKey, string hardwareHash, object userState) {
            if ((this.ActivateProductOperationCompleted == null)) {
                this.ActivateProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivateProductOperationCompleted);
            }
            this.InvokeAsync("ActivateProduct", new object[] {
                        licenseKey,
                        hardwareHash}, this.ActivateProductOperationCompleted, userState);
        }
        
        private void OnActivateProductOperationCompleted(object arg) {
            if ((this.ActivateProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActivateProductCompleted(this, new ActivateProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/ActivateProductWithNotes", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ActivateProductWithNotes(string licenseKey, string hardwareHash, string licenseKeyNotes) {
            object[] results = this.Invoke("ActivateProductWithNotes", new object[] {
                        licenseKey,
                        hardwareHash,
                        licenseKeyNotes});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ActivateProductWithNotesAsync(string licenseKey, string hardwareHash, string licenseKeyNotes) {
            this.ActivateProductWithNotesAsync(licenseKey, hardwareHash, licenseKeyNotes, null);
        }
        
        /// <remarks/>
        public void ActivateProductWithNotesAsync(string licenseKey, string hardwareHash, string licenseKeyNotes, object userState) {
            if ((this.ActivateProductWithNotesOperationCompleted == null)) {
                this.ActivateProductWithNotesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivateProductWithNotesOperationCompleted);
            }
            this.InvokeAsync("ActivateProductWithNotes", new object[] {
                        licenseKey,
                        hardwareHash,
                        licenseKeyNotes}, this.ActivateProductWithNotesOperationCompleted, userState);
        }
        
        private void OnActivateProductWithNotesOperationCompleted(object arg) {
            if ((this.ActivateProductWithNotesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActivateProductWithNotesCompleted(this, new ActivateProductWithNotesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/ValidateLicenseKey", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ValidateLicenseKey(string licenseKey) {
            object[] results = this.Invoke("ValidateLicenseKey", new object[] {
                        licenseKey});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ValidateLicenseKeyAsync(string licenseKey) {
            this.ValidateLicenseKeyAsync(licenseKey, null);
        }
        
        /// <remarks/>
        public void ValidateLicenseKeyAsync(string licenseKey, object userState) {
            if ((this.ValidateLicenseKeyOperationCompleted == null)) {
                this.ValidateLicenseKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateLicenseKeyOperationCompleted);
            }
            this.InvokeAsync("ValidateLicenseKey", new object[] {
                        licenseKey}, this.ValidateLicenseKeyOperationCompleted, userState);
        }
        
        private void OnValidateLicenseKeyOperationCompleted(object arg) {
            if ((this.ValidateLicenseKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateLicenseKeyCompleted(this, new ValidateLicenseKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/V2RequestTrialKey", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public V2RequestTrialKeyCode V2RequestTrialKey(int version, int edition, string hardwareHash, string email, out string trialKey) {
            object[] results = this.Invoke("V2RequestTrialKey", new object[] {
                        version,
                        edition,
                        hardwareHash,
                        email});
            trialKey = ((string)(results[1]));
            return ((V2RequestTrialKeyCode)(results[0]));
        }
        
        /// <remarks/>
        public void V2RequestTrialKeyAsync(int version, int edition, string hardwareHash, string email) {
            this.V2RequestTrialKeyAsync(version, edition, hardwareHash, email, null);
        }
        
        /// <remarks/>
        public void V2RequestTrialKeyAsync(int version, int edition, string hardwareHash, string email, object userState) {
            if ((this.V2RequestTrialKeyOperationCompleted == null)) {
                this.V2RequestTrialKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnV2RequestTrialKeyOperationCompleted);
            }
            this.InvokeAsync("V2RequestTrialKey", new object[] {
                        version,
                        edition,
                        hardwareHash,
                        email}, this.V2RequestTrialKeyOperationCompleted, userState);
        }
        
        private void OnV2RequestTrialKeyOperationCompleted(object arg) {
            if ((this.V2RequestTrialKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.V2RequestTrialKeyCompleted(this, new V2RequestTrialKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/V22ActivateProductWithNotes", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string V22ActivateProductWithNotes([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref int? edition, string licenseKey, string hardwareHash, string licenseKeyNotes, int currentLanguageId) {
            object[] results = this.Invoke("V22ActivateProductWithNotes", new object[] {
                        edition,
                        licenseKey,
                        hardwareHash,
                        licenseKeyNotes,
                        currentLanguageId});
            edition = ((int?)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void V22ActivateProductWithNotesAsync(int? edition, string licenseKey, string hardwareHash, string licenseKeyNotes, int currentLanguageId) {
            this.V22ActivateProductWithNotesAsync(edition, licenseKey, hardwareHash, licenseKeyNotes, currentLanguageId, null);
        }
        
        /// <remarks/>
        public void V22ActivateProductWithNotesAsync(int? edition, string licenseKey, string hardwareHash, string licenseKeyNotes, int currentLanguageId, object userState) {
            if ((this.V22ActivateProductWithNotesOperationCompleted == null)) {
                this.V22ActivateProductWithNotesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnV22ActivateProductWithNotesOperationCompleted);
            }
            this.InvokeAsync("V22ActivateProductWithNotes", new object[] {
                        edition,
                        licenseKey,
                        hardwareHash,
                        licenseKeyNotes,
                        currentLanguageId}, this.V22ActivateProductWithNotesOperationCompleted, userState);
        }
        
        private void OnV22ActivateProductWithNotesOperationCompleted(object arg) {
            if ((this.V22ActivateProductWithNotesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.V22ActivateProductWithNotesCompleted(this, new V22ActivateProductWithNotesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/CheckForUpdates", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckForUpdates(string currentVersion, int licensedEdition, bool isMultiUser, bool isOnServer, int currentLanguageId, int softwareChannel, string licenseKey, string activationKey, out string mainText, out string newVersion, out string linkUrl, out string linkText, out string downloadUrl) {
            object[] results = this.Invoke("CheckForUpdates", new object[] {
                        currentVersion,
                        licensedEdition,
                        isMultiUser,
                        isOnServer,
                        currentLanguageId,
                        softwareChannel,
                        licenseKey,
                        activationKey});
            mainText = ((string)(results[1]));
            newVersion = ((string)(results[2]));
            linkUrl = ((string)(results[3]));
            linkText = ((string)(results[4]));
            downloadUrl = ((string)(results[5]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CheckForUpdatesAsync(string currentVersion, int licensedEdition, bool isMultiUser, bool isOnServer, int currentLanguageId, int softwareChannel, string licenseKey, string activationKey) {
            this.CheckForUpdatesAsync(currentVersion, licensedEdition, isMultiUser, isOnServer, currentLanguageId, softwareChannel, licenseKey, activationKey, null);
        }
        
        /// <remarks/>
        public void CheckForUpdatesAsync(string currentVersion, int licensedEdition, bool isMultiUser, bool isOnServer, int currentLanguageId, int softwareChannel, string licenseKey, string activationKey, object userState) {
            if ((this.CheckForUpdatesOperationCompleted == null)) {
                this.CheckForUpdatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckForUpdatesOperationCompleted);
            }
            this.InvokeAsync("CheckForUpdates", new object[] {
                        currentVersion,
                        licensedEdition,
                        isMultiUser,
                        isOnServer,
                        currentLanguageId,
                        softwareChannel,
                        licenseKey,
                        activationKey}, this.CheckForUpdatesOperationCompleted, userState);
        }
        
        private void OnCheckForUpdatesOperationCompleted(object arg) {
            if ((this.CheckForUpdatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckForUpdatesCompleted(this, new CheckForUpdatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/ValidateinFlowAccountAsCustomer", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ValidateinFlowAccountAsCustomer(string inFlowWSPwd, string email, string pwd) {
            object[] results = this.Invoke("ValidateinFlowAccountAsCustomer", new object[] {
                        inFlowWSPwd,
                        email,
                        pwd});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void ValidateinFlowAccountAsCustomerAsync(string inFlowWSPwd, string email, string pwd) {
            this.ValidateinFlowAccountAsCustomerAsync(inFlowWSPwd, email, pwd, null);
        }
        
        /// <remarks/>
        public void ValidateinFlowAccountAsCustomerAsync(string inFlowWSPwd, string email, string pwd, object userState) {
            if ((this.ValidateinFlowAccountAsCustomerOperationCompleted == null)) {
                this.ValidateinFlowAccountAsCustomerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateinFlowAccountAsCustomerOperationCompleted);
            }
            this.InvokeAsync("ValidateinFlowAccountAsCustomer", new object[] {
                        inFlowWSPwd,
                        email,
                        pwd}, this.ValidateinFlowAccountAsCustomerOperationCompleted, userState);
        }
        
        private void OnValidateinFlowAccountAsCustomerOperationCompleted(object arg) {
            if ((this.ValidateinFlowAccountAsCustomerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateinFlowAccountAsCustomerCompleted(this, new ValidateinFlowAccountAsCustomerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/V2GetWebAccountLicenses", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public V2WebAccountLicensesResult V2GetWebAccountLicenses(string inFlowWSPwd, string email, string pwd, string[] existingLicenseKeys, string hardwareHash) {
            object[] results = this.Invoke("V2GetWebAccountLicenses", new object[] {
                        inFlowWSPwd,
                        email,
                        pwd,
                        existingLicenseKeys,
                        hardwareHash});
            return ((V2WebAccountLicensesResult)(results[0]));
        }
        
        /// <remarks/>
        public void V2GetWebAccountLicensesAsync(string inFlowWSPwd, string email, string pwd, string[] existingLicenseKeys, string hardwareHash) {
            this.V2GetWebAccountLicensesAsync(inFlowWSPwd, email, pwd, existingLicenseKeys, hardwareHash, null);
        }
        
        /// <remarks/>
        public void V2GetWebAccountLicensesAsync(string inFlowWSPwd, string email, string pwd, string[] existingLicenseKeys, string hardwareHash, object userState) {
            if ((this.V2GetWebAccountLicensesOperationCompleted == null)) {
                this.V2GetWebAccountLicensesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnV2GetWebAccountLicensesOperationCompleted);
            }
            this.InvokeAsync("V2GetWebAccountLicenses", new object[] {
                        inFlowWSPwd,
                        email,
                        pwd,
                        existingLicenseKeys,
                        hardwareHash}, this.V2GetWebAccountLicensesOperationCompleted, userState);
        }
        
        private void OnV2GetWebAccountLicensesOperationCompleted(object arg) {
            if ((this.V2GetWebAccountLicensesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.V2GetWebAccountLicensesCompleted(this, new V2GetWebAccountLicensesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/GetinFlowAccountLicenses", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public inFlowAccountLicensesResult GetinFlowAccountLicenses(string inFlowWSPwd, string email, string pwd, string[] existingLicenseKeys) {
            object[] results = this.Invoke("GetinFlowAccountLicenses", new object[] {
                        inFlowWSPwd,
                        email,
                        pwd,
                        existingLicenseKeys});
            return ((inFlowAccountLicensesResult)(results[0]));
        }
        
        /// <remarks/>
        public void GetinFlowAccountLicensesAsync(string inFlowWSPwd, string email, string pwd, string[] existingLicenseKeys) {
            this.GetinFlowAccountLicensesAsync(inFlowWSPwd, email, pwd, existingLicenseKeys, null);
        }
        
        /// <remarks/>
        public void GetinFlowAccountLicensesAsync(string inFlowWSPwd, string email, string pwd, string[] existingLicenseKeys, object userState) {
            if ((this.GetinFlowAccountLicensesOperationCompleted == null)) {
                this.GetinFlowAccountLicensesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetinFlowAccountLicensesOperationCompleted);
            }
            this.InvokeAsync("GetinFlowAccountLicenses", new object[] {
                        inFlowWSPwd,
                        email,
                        pwd,
                        existingLicenseKeys}, this.GetinFlowAccountLicensesOperationCompleted, userState);
        }
        
        private void OnGetinFlowAccountLicensesOperationCompleted(object arg) {
            if ((this.GetinFlowAccountLicensesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetinFlowAccountLicensesCompleted(this, new GetinFlowAccountLicensesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://stockservice.example/MergeinFlowAccounts", RequestNamespace="http://stockservice.example/", ResponseNamespace="http://stockservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MergeinFlowAccounts(string fromEmail, string fromPwd, string toEmail, string toPwd) {
            object[] results = this.Invoke("MergeinFlowAccounts", new object[] {
                        fromEmail,
                        fromPwd,
                        toEmail,
                        toPwd});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void MergeinFlowAccountsAsync(string fromEmail, string fromPwd, string toEmail, string toPwd) {
            this.MergeinFlowAccountsAsync(fromEmail, fromPwd, toEmail, toPwd, null);
        }
        
        /// <remarks/>
        public void MergeinFlowAccountsAsync(string fromEmail, string fromPwd, string toEmail, string toPwd, object userState) {
            if ((this.MergeinFlowAccountsOperationCompleted == null)) {
                this.MergeinFlowAccountsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMergeinFlowAccountsOperationCompleted);
            }
            this.InvokeAsync("MergeinFlowAccounts", new object[] {
                        fromEmail,
                        fromPwd,
                        toEmail,
                        toPwd}, this.MergeinFlowAccountsOperationCompleted, userState);
        }
        
        private void OnMergeinFlowAccountsOperationCompleted(object arg) {
            if ((this.MergeinFlowAccountsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MergeinFlowAccountsCompleted(this, new MergeinFlowAccountsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
