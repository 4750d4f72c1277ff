namespace PrintBarcode.BrisaVel {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceSoap", Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Result))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StructuralObject))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EntityKeyMember[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RelatedEnd))]
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetAppVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIOSAppVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrintBarcodeVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustomerOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserRegisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserRegisterByWebOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserUpdateOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserModifyPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMyProductsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCardOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddCard2OperationCompleted;
        
        private System.Threading.SendOrPostCallback DelCardOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsUserProductExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInvoiceImageBase64OperationCompleted;
        
        private MySoapHeader mySoapHeaderValueField;
        
        private System.Threading.SendOrPostCallback IsPrintPacksAuthorizedOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsPrintBarcodeAuthorizedOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsPrintDressAuthorizedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSaleBarcodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrintBarcodeRowsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPackBarcodeRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSaleMListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSaleDListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProductModelList2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProductModelListOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintProductNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintProductOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintProductModelOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintProductModelHasManOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintProductionPlanBarOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintProductModel2OperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintProductModel2HasManOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintProductModel3OperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintProductModel3HasManOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintProductModel4OperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintProductModel4HasManOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintProductModel5HasManOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintPackInnerBarcodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintPackInnerBarcodeHasManOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBarcodeBySerialNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintPackBarcodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback LabelFOperationCompleted;
        
        private System.Threading.SendOrPostCallback LabelPntCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAddrssListOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintDressOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrintDressLabel2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDressSizesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSaleDressOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDressProductModelOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProductModelIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDressProductModelOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateDressProductModelOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddUpdateDressProductModelOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDressSizeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMobileInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUnReadMsgCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMsgByCustomerIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateMsgStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback DoLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSysTotalOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProductionPlanOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadProductionRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProblemTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadUnqualifiedRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadQualityRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadNumberOfInputRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadOutCodeFromExcelOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadBootCodeFromExcelOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public Service() {
            this.Url = global::PrintBarcode.Properties.Settings.Default.PrintBarcode_BrisaVel_Service;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public MySoapHeader MySoapHeaderValue {
            get {
                return this.mySoapHeaderValueField;
            }
            set {
                this.mySoapHeaderValueField = value;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        public event GetAppVersionCompletedEventHandler GetAppVersionCompleted;
        
        /// <remarks/>
        public event GetIOSAppVersionCompletedEventHandler GetIOSAppVersionCompleted;
        
        /// <remarks/>
        public event GetPrintBarcodeVersionCompletedEventHandler GetPrintBarcodeVersionCompleted;
        
        /// <remarks/>
        public event LoginCompletedEventHandler LoginCompleted;
        
        /// <remarks/>
        public event GetCustomerCompletedEventHandler GetCustomerCompleted;
        
        /// <remarks/>
        public event UserRegisterCompletedEventHandler UserRegisterCompleted;
        
        /// <remarks/>
        public event UserRegisterByWebCompletedEventHandler UserRegisterByWebCompleted;
        
        /// <remarks/>
        public event UserUpdateCompletedEventHandler UserUpdateCompleted;
        
        /// <remarks/>
        public event UserModifyPasswordCompletedEventHandler UserModifyPasswordCompleted;
        
        /// <remarks/>
        public event GetProductCompletedEventHandler GetProductCompleted;
        
        /// <remarks/>
        public event GetMyProductsCompletedEventHandler GetMyProductsCompleted;
        
        /// <remarks/>
        public event AddCardCompletedEventHandler AddCardCompleted;
        
        /// <remarks/>
        public event AddCard2CompletedEventHandler AddCard2Completed;
        
        /// <remarks/>
        public event DelCardCompletedEventHandler DelCardCompleted;
        
        /// <remarks/>
        public event IsUserProductExistCompletedEventHandler IsUserProductExistCompleted;
        
        /// <remarks/>
        public event GetInvoiceImageBase64CompletedEventHandler GetInvoiceImageBase64Completed;
        
        /// <remarks/>
        public event IsPrintPacksAuthorizedCompletedEventHandler IsPrintPacksAuthorizedCompleted;
        
        /// <remarks/>
        public event IsPrintBarcodeAuthorizedCompletedEventHandler IsPrintBarcodeAuthorizedCompleted;
    }
}
