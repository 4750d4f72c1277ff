namespace PrintBarcode.BrisaVel {
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Customer : EntityObject {
        
        private int idField;
        
        private string customerNameField;
        
        private string webSiteField;
        
        private string serviceTelField;
        
        private System.DateTime createTimeField;
        
        private System.DateTime updateTimeField;
        
        private string remarkField;
        
        private System.Nullable<long> creatorField;
        
        private decimal tagPriceField;
        
        private decimal balanceField;
        
        private int payTypeField;
        
        private string cusQQField;
        
        private System.Nullable<long> secAgentCreatorField;
        
        private string independentServerURLField;
        
        private int userTypeField;
        
        private string licenceImgUrlField;
        
        private int auditStatusField;
        
        private string auditManField;
        
        private System.Nullable<System.DateTime> auditDateField;
        
        private System.Nullable<int> parentIdField;
        
        private int scanShowCustomerNameField;
        
        private string btn7NameField;
        
        private string btn7URLField;
        
        private decimal msgPriceField;
        
        private decimal msgBalanceField;
        
        private int enableMsgSettingField;
        
        private string btn8NameField;
        
        private string btu8URLField;
        
        private string btn9NameField;
        
        private string btn9URLField;
        
        private int enableLotteryField;
        
        private string lotteryURLField;
        
        private string carouselPicUrl1Field;
        
        private string carouseTargetUrl1Field;
        
        private string carouselPicUrl2Field;
        
        private string carouseTargetUrl2Field;
        
        private string carouselPicUrl3Field;
        
        private string carouseTargetUrl3Field;
        
        private string btn7PicUrlField;
        
        private string btn8PicUrlField;
        
        private string btn9PicUrlField;
        
        private string dressWorkerPhoneField;
        
        private string dressManagerPhoneField;
        
        private System.Nullable<System.DateTime> startBillingTimeField;
        
        private int enableEnterpriseBarcodeField;
        
        private int enterpriseBarcodeSerialLenField;
        
        private int enableTempFuncField;
        
        private int enableIntegralMallField;
        
        private string integralMallUrlField;
        
        private string handbookViewPwdField;
        
        private int balanceMsgTipCountField;
        
        private string logoUrlField;

        private int scanFirstPageShowTypeField;
        
        private EntityReferenceOfUsers usersReferenceField;
        
        private EntityReferenceOfUsers users_1ReferenceField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerName {
            get {
                return this.customerNameField;
            }
            set {
                this.customerNameField = value;
            }
        }
        
        /// <remarks/>
        public string WebSite {
            get {
                return this.webSiteField;
            }
            set {
                this.webSiteField = value;
            }
        }
        
        /// <remarks/>
        public string ServiceTel {
            get {
                return this.serviceTelField;
            }
            set {
                this.serviceTelField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CreateTime {
            get {
                return this.createTimeField;
            }
            set {
                this.createTimeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UpdateTime {
            get {
                return this.updateTimeField;
            }
            set {
                this.updateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> Creator {
            get {
                return this.creatorField;
            }
            set {
                this.creatorField = value;
            }
        }
        
        /// <remarks/>
        public decimal TagPrice {
            get {
                return this.tagPriceField;
            }
            set {
                this.tagPriceField = value;
            }
        }
        
        /// <remarks/>
        public decimal Balance {
            get {
                return this.balanceField;
            }
            set {
                this.balanceField = value;
            }
        }
        
        /// <remarks/>
        public int PayType {
            get {
                return this.payTypeField;
            }
            set {
                this.payTypeField = value;
            }
        }
        
        /// <remarks/>
        public string CusQQ {
            get {
                return this.cusQQField;
            }
            set {
                this.cusQQField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> SecAgentCreator {
            get {
                return this.secAgentCreatorField;
            }
            set {
                this.secAgentCreatorField = value;
            }
        }
        
        /// <remarks/>
        public string IndependentServerURL {
            get {
                return this.independentServerURLField;
            }
            set {
                this.independentServerURLField = value;
            }
        }
        
        /// <remarks/>
        public int UserType {
            get {
                return this.userTypeField;
            }
            set {
                this.userTypeField = value;
            }
        }
        
        /// <remarks/>
        public string LicenceImgUrl {
            get {
                return this.licenceImgUrlField;
            }
            set {
                this.licenceImgUrlField = value;
            }
        }
        
        /// <remarks/>
        public int AuditStatus {
            get {
                return this.auditStatusField;
            }
            set {
                this.auditStatusField = value;
            }
        }
        
        /// <remarks/>
        public string AuditMan {
            get {
                return this.auditManField;
            }
            set {
                this.auditManField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> AuditDate {
            get {
                return this.auditDateField;
            }
            set {
                this.auditDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        /// <remarks/>
        public int ScanShowCustomerName {
            get {
                return this.scanShowCustomerNameField;
            }
            set {
                this.scanShowCustomerNameField = value;
            }
        }
        
        /// <remarks/>
        public string Btn7Name {
            get {
                return this.btn7NameField;
            }
            set {
                this.btn7NameField = value;
            }
        }
        
        /// <remarks/>
        public string Btn7URL {
            get {
                return this.btn7URLField;
            }
            set {
                this.btn7URLField = value;
            }
        }
        
        /// <remarks/>
        public decimal MsgPrice {
            get {
                return this.msgPriceField;
            }
            set {
                this.msgPriceField = value;
            }
        }
        
        /// <remarks/>
        public decimal MsgBalance {
            get {
                return this.msgBalanceField;
            }
            set {
                this.msgBalanceField = value;
            }
        }
        
        /// <remarks/>
        public int EnableMsgSetting {
            get {
                return this.enableMsgSettingField;
            }
            set {
                this.enableMsgSettingField = value;
            }
        }
        
        /// <remarks/>
        public string Btn8Name {
            get {
                return this.btn8NameField;
            }
            set {
                this.btn8NameField = value;
            }
        }
        
        /// <remarks/>
        public string Btu8URL {
            get {
                return this.btu8URLField;
            }
            set {
                this.btu8URLField = value;
            }
        }
        
        /// <remarks/>
        public string Btn9Name {
            get {
                return this.btn9NameField;
            }
            set {
                this.btn9NameField = value;
            }
        }
        
        /// <remarks/>
        public string Btn9URL {
            get {
                return this.btn9URLField;
            }
            set {
                this.btn9URLField = value;
            }
        }
        
        /// <remarks/>
        public int EnableLottery {
            get {
                return this.enableLotteryField;
            }
            set {
                this.enableLotteryField = value;
            }
        }
        
        /// <remarks/>
        public string LotteryURL {
            get {
                return this.lotteryURLField;
            }
            set {
                this.lotteryURLField = value;
            }
        }
        
        /// <remarks/>
        public string CarouselPicUrl1 {
            get {
                return this.carouselPicUrl1Field;
            }
            set {
                this.carouselPicUrl1Field = value;
            }
        }
        
        /// <remarks/>
        public string CarouseTargetUrl1 {
            get {
                return this.carouseTargetUrl1Field;
            }
            set {
                this.carouseTargetUrl1Field = value;
            }
        }
        
        /// <remarks/>
        public string CarouselPicUrl2 {
            get {
                return this.carouselPicUrl2Field;
            }
            set {
                this.carouselPicUrl2Field = value;
            }
        }
        
        /// <remarks/>
        public string CarouseTargetUrl2 {
            get {
                return this.carouseTargetUrl2Field;
            }
            set {
                this.carouseTargetUrl2Field = value;
            }
        }
        
        /// <remarks/>
        public string CarouselPicUrl3 {
            get {
                return this.carouselPicUrl3Field;
            }
            set {
                this.carouselPicUrl3Field = value;
            }
        }
        
        /// <remarks/>
        public string CarouseTargetUrl3 {
            get {
                return this.carouseTargetUrl3Field;
            }
            set {
                this.carouseTargetUrl3Field = value;
            }
        }
        
        /// <remarks/>
        public string Btn7PicUrl {
            get {
                return this.btn7PicUrlField;
            }
            set {
                this.btn7PicUrlField = value;
            }
        }
        
        /// <remarks/>
        public string Btn8PicUrl {
            get {
                return this.btn8PicUrlField;
            }
            set {
                this.btn8PicUrlField = value;
            }
        }
        
        /// <remarks/>
        public string Btn9PicUrl {
            get {
                return this.btn9PicUrlField;
            }
            set {
                this.btn9PicUrlField = value;
            }
        }
        
        /// <remarks/>
        public string DressWorkerPhone {
            get {
                return this.dressWorkerPhoneField;
            }
            set {
                this.dressWorkerPhoneField = value;
            }
        }
        
        /// <remarks/>
        public string DressManagerPhone {
            get {
                return this.dressManagerPhoneField;
            }
            set {
                this.dressManagerPhoneField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> StartBillingTime {
            get {
                return this.startBillingTimeField;
            }
            set {
                this.startBillingTimeField = value;
            }
        }
        
        /// <remarks/>
        public int EnableEnterpriseBarcode {
            get {
                return this.enableEnterpriseBarcodeField;
            }
            set {
                this.enableEnterpriseBarcodeField = value;
            }
        }
        
        /// <remarks/>
        public int EnterpriseBarcodeSerialLen {
            get {
                return this.enterpriseBarcodeSerialLenField;
            }
            set {
                this.enterpriseBarcodeSerialLenField = value;
            }
        }
        
        /// <remarks/>
        public int EnableTempFunc {
            get {
                return this.enableTempFuncField;
            }
            set {
                this.enableTempFuncField = value;
            }
        }
        
        /// <remarks/>
        public int EnableIntegralMall {
            get {
                return this.enableIntegralMallField;
            }
            set {
                this.enableIntegralMallField = value;
            }
        }
        
        /// <remarks/>
        public string IntegralMallUrl {
            get {
                return this.integralMallUrlField;
            }
            set {
                this.integralMallUrlField = value;
            }
        }
        
        /// <remarks/>
        public string HandbookViewPwd {
            get {
                return this.handbookViewPwdField;
            }
            set {
                this.handbookViewPwdField = value;
            }
        }
        
        /// <remarks/>
        public int BalanceMsgTipCount {
            get {
                return this.balanceMsgTipCountField;
            }
            set {
                this.balanceMsgTipCountField = value;
            }
        }
        
        /// <remarks/>
        public string LogoUrl {
            get {
                return this.logoUrlField;
            }
            set {
                this.logoUrlField = value;
            }
        }

        /// <remarks/>
        public int ScanFirstPageShowType
        {
            get
            {
                return this.scanFirstPageShowTypeField;
            }
            set
            {
                this.scanFirstPageShowTypeField = value;
            }
        }
        
        /// <remarks/>
        public EntityReferenceOfUsers UsersReference {
            get {
                return this.usersReferenceField;
            }
            set {
                this.usersReferenceField = value;
            }
        }
        
        /// <remarks/>
        public EntityReferenceOfUsers Users_1Reference {
            get {
                return this.users_1ReferenceField;
            }
            set {
                this.users_1ReferenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class EntityReferenceOfUsers : EntityReference {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class DressSize : EntityObject {
        
        private int idField;
        
        private string dressSize1Field;
        
        private string dressSizeShortNameField;
        
        private string remarkField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string DressSize1 {
            get {
                return this.dressSize1Field;
            }
            set {
                this.dressSize1Field = value;
            }
        }
        
        /// <remarks/>
        public string DressSizeShortName {
            get {
                return this.dressSizeShortNameField;
            }
            set {
                this.dressSizeShortNameField = value;
            }
        }
        
        /// <remarks/>
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Address : EntityObject {
        
        private int idField;
        
        private string addressNameField;
        
        private System.Nullable<int> pIDField;
        
        private int typeField;
        
        private System.DateTime createTimeField;
        
        private System.DateTime updateTimeField;
        
        private string remarkField;
        
        private string codeField;
        
        private EntityReferenceOfAddress address2ReferenceField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string AddressName {
            get {
                return this.addressNameField;
            }
            set {
                this.addressNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PID {
            get {
                return this.pIDField;
            }
            set {
                this.pIDField = value;
            }
        }
        
        /// <remarks/>
        public int Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CreateTime {
            get {
                return this.createTimeField;
            }
            set {
                this.createTimeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UpdateTime {
            get {
                return this.updateTimeField;
            }
            set {
                this.updateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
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
        public EntityReferenceOfAddress Address2Reference {
            get {
                return this.address2ReferenceField;
            }
            set {
                this.address2ReferenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class DressModel : EntityObject {
        
        private int productModelIDField;
        
        private string productNumberField;
        
        private bool displayProductNumberField;
        
        private string stdField;
        
        private string safeTypeField;
        
        private string gradeField;
        
        private string checkerField;
        
        private string elementField;
        
        private string barcodeField;
        
        private bool displayBarcodeField;
        
        private string barcode2Field;
        
        private bool displayBarcode2Field;
        
        private string priceTitleField;
        
        private string priceField;
        
        private string qrCodeRightTxtField;
        
        private string remarkField;
        
        private EntityReferenceOfProductModel productModelReferenceField;
        
        /// <remarks/>
        public int ProductModelID {
            get {
                return this.productModelIDField;
            }
            set {
                this.productModelIDField = value;
            }
        }
        
        /// <remarks/>
        public string ProductNumber {
            get {
                return this.productNumberField;
            }
            set {
                this.productNumberField = value;
            }
        }
        
        /// <remarks/>
        public bool DisplayProductNumber {
            get {
                return this.displayProductNumberField;
            }
            set {
                this.displayProductNumberField = value;
            }
        }
        
        /// <remarks/>
        public string Std {
            get {
                return this.stdField;
            }
            set {
                this.stdField = value;
            }
        }
        
        /// <remarks/>
        public string SafeType {
            get {
                return this.safeTypeField;
            }
            set {
                this.safeTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Grade {
            get {
                return this.gradeField;
            }
            set {
                this.gradeField = value;
            }
        }
        
        /// <remarks/>
        public string Checker {
            get {
                return this.checkerField;
            }
            set {
                this.checkerField = value;
            }
        }
        
        /// <remarks/>
        public string Element {
            get {
                return this.elementField;
            }
            set {
                this.elementField = value;
            }
        }
        
        /// <remarks/>
        public string Barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
        
        /// <remarks/>
        public bool DisplayBarcode {
            get {
                return this.displayBarcodeField;
            }
            set {
                this.displayBarcodeField = value;
            }
        }
        
        /// <remarks/>
        public string Barcode2 {
            get {
                return this.barcode2Field;
            }
            set {
                this.barcode2Field = value;
            }
        }
        
        /// <remarks/>
        public bool DisplayBarcode2 {
            get {
                return this.displayBarcode2Field;
            }
            set {
                this.displayBarcode2Field = value;
            }
        }
        
        /// <remarks/>
        public string PriceTitle {
            get {
                return this.priceTitleField;
            }
            set {
                this.priceTitleField = value;
            }
        }
        
        /// <remarks/>
        public string Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public string QrCodeRightTxt {
            get {
                return this.qrCodeRightTxtField;
            }
            set {
                this.qrCodeRightTxtField = value;
            }
        }
        
        /// <remarks/>
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        /// <remarks/>
        public EntityReferenceOfProductModel ProductModelReference {
            get {
                return this.productModelReferenceField;
            }
            set {
                this.productModelReferenceField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class EntityReferenceOfProductModel : EntityReference {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class DressModelEx {
        
        private DressModel modelField;
        
        private string productModelNameField;
        
        private string productCategoryNameField;
        
        /// <remarks/>
        public DressModel model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        /// <remarks/>
        public string ProductModelName {
            get {
                return this.productModelNameField;
            }
            set {
                this.productModelNameField = value;
            }
        }
        
        /// <remarks/>
        public string ProductCategoryName {
            get {
                return this.productCategoryNameField;
            }
            set {
                this.productCategoryNameField = value;
            }
        }
    }
    
    /// <summary>
    /// 订单明细
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class OrderDetail {
        
        private int saleAddressIDField;
        
        private int productModelIDField;
        
        private string productModelNameField;
        
        private string productCategoryNameField;
        
        private string colorField;
        
        private string dressSizeShortNameField;
        
        private string barcodeField;
        
        private string gBBarcodeField;
        
        private int countField;
        
        private string remarkField;
        
        /// <remarks/>
        public int SaleAddressID {
            get {
                return this.saleAddressIDField;
            }
            set {
                this.saleAddressIDField = value;
            }
        }
        
        /// <remarks/>
        public int ProductModelID {
            get {
                return this.productModelIDField;
            }
            set {
                this.productModelIDField = value;
            }
        }
        
        /// <remarks/>
        public string ProductModelName {
            get {
                return this.productModelNameField;
            }
            set {
                this.productModelNameField = value;
            }
        }
        
        /// <remarks/>
        public string ProductCategoryName {
            get {
                return this.productCategoryNameField;
            }
            set {
                this.productCategoryNameField = value;
            }
        }
        
        /// <remarks/>
        public string Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        /// <remarks/>
        public string DressSizeShortName {
            get {
                return this.dressSizeShortNameField;
            }
            set {
                this.dressSizeShortNameField = value;
            }
        }
        
        /// <remarks/>
        public string Barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
        
        /// <remarks/>
        public string GBBarcode {
            get {
                return this.gBBarcodeField;
            }
            set {
                this.gBBarcodeField = value;
            }
        }
        
        /// <remarks/>
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        /// <remarks/>
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class PrintWashingMethod {
        
        private int dressIDField;
        
        private int washingMethodIDField;
        
        private string washingMethodTextField;
        
        /// <remarks/>
        public int DressID {
            get {
                return this.dressIDField;
            }
            set {
                this.dressIDField = value;
            }
        }
        
        /// <remarks/>
        public int WashingMethodID {
            get {
                return this.washingMethodIDField;
            }
            set {
                this.washingMethodIDField = value;
            }
        }
        
        /// <remarks/>
        public string WashingMethodText {
            get {
                return this.washingMethodTextField;
            }
            set {
                this.washingMethodTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class PrintBarcodeItem {
        
        private string idField;
        
        private string productNameField;
        
        private string customerNameField;
        
        private string serviceTelField;
        
        private string productCategoryNameField;
        
        private string printBottomStringField;
        
        private string printLeftStringField;
        
        private bool printProductNameField;
        
        private int productModelIDField;
        
        private string runningNumberField;
        
        /// <remarks/>
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerName {
            get {
                return this.customerNameField;
            }
            set {
                this.customerNameField = value;
            }
        }
        
        /// <remarks/>
        public string ServiceTel {
            get {
                return this.serviceTelField;
            }
            set {
                this.serviceTelField = value;
            }
        }
        
        /// <remarks/>
        public string ProductCategoryName {
            get {
                return this.productCategoryNameField;
            }
            set {
                this.productCategoryNameField = value;
            }
        }
        
        /// <remarks/>
        public string PrintBottomString {
            get {
                return this.printBottomStringField;
            }
            set {
                this.printBottomStringField = value;
            }
        }
        
        /// <remarks/>
        public string PrintLeftString {
            get {
                return this.printLeftStringField;
            }
            set {
                this.printLeftStringField = value;
            }
        }
        
        /// <remarks/>
        public bool PrintProductName {
            get {
                return this.printProductNameField;
            }
            set {
                this.printProductNameField = value;
            }
        }
        
        /// <remarks/>
        public int ProductModelID {
            get {
                return this.productModelIDField;
            }
            set {
                this.productModelIDField = value;
            }
        }
        
        /// <remarks/>
        public string RunningNumber {
            get {
                return this.runningNumberField;
            }
            set {
                this.runningNumberField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DressResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrintBarcodeItemsResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DressLabelResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrintProductModelResult))]
    public class Result {
        
        private int errorField;
        
        private string messageField;
        
        /// <remarks/>
        public int error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        /// <remarks/>
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class DressLabelResult : Result {
        
        private DressModel[] dressModelsField;
        
        private PrintWashingMethod[][] dressWashingMethodsField;
        
        private string[] barcodsField;
        
        /// <remarks/>
        public DressModel[] DressModels {
            get {
                return this.dressModelsField;
            }
            set {
                this.dressModelsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ArrayOfPrintWashingMethod")]
        [System.Xml.Serialization.XmlArrayItemAttribute(NestingLevel=1)]
        public PrintWashingMethod[][] DressWashingMethods {
            get {
                return this.dressWashingMethodsField;
            }
            set {
                this.dressWashingMethodsField = value;
            }
        }
        
        /// <remarks/>
        public string[] Barcods {
            get {
                return this.barcodsField;
            }
            set {
                this.barcodsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class DressResult : Result {
        
        private DressModel dressModelField;
        
        private string[] barcodesField;
        
        /// <remarks/>
        public DressModel DressModel {
            get {
                return this.dressModelField;
            }
            set {
                this.dressModelField = value;
            }
        }
        
        /// <remarks/>
        public string[] Barcodes {
            get {
                return this.barcodesField;
            }
            set {
                this.barcodesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class PrintBarcodeItemsResult : Result {
        
        private PrintBarcodeItem[] printBarcodeRowsField;
        
        /// <remarks/>
        public PrintBarcodeItem[] PrintBarcodeRows {
            get {
                return this.printBarcodeRowsField;
            }
            set {
                this.printBarcodeRowsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class PrintProductModelResult : Result {
        
        private System.Data.DataSet datasetField;
        
        /// <remarks/>
        public System.Data.DataSet dataset {
            get {
                return this.datasetField;
            }
            set {
                this.datasetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class LoginUser {
        
        private long idField;
        
        private string userNameField;
        
        private string passwordField;
        
        private int typeField;
        
        private string realNameField;
        
        private bool sexField;
        
        private string employeeNoField;
        
        private System.Nullable<int> roleIDField;
        
        private System.Nullable<int> customerField;
        
        private string eMailField;
        
        private string mobileField;
        
        private string qqField;
        
        private string qQAccessTokenField;
        
        private string qQOpenIdField;
        
        private System.Nullable<System.DateTime> createTimeField;
        
        private System.Nullable<System.DateTime> updateTimeField;
        
        private string countryField;
        
        private string provinceField;
        
        private string cityField;
        
        private string addressField;
        
        private string remarkField;
        
        private System.Nullable<int> statusField;
        
        private System.Nullable<int> saleAddressField;
        
        private int auditStatusField;
        
        private string areaField;
        
        private string streetField;
        
        private System.Nullable<long> agentIdField;
        
        private string headUrlField;
        
        /// <remarks/>
        public long ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public int Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string RealName {
            get {
                return this.realNameField;
            }
            set {
                this.realNameField = value;
            }
        }
        
        /// <remarks/>
        public bool Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        /// <remarks/>
        public string EmployeeNo {
            get {
                return this.employeeNoField;
            }
            set {
                this.employeeNoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> RoleID {
            get {
                return this.roleIDField;
            }
            set {
                this.roleIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
            }
        }
        
        /// <remarks/>
        public string EMail {
            get {
                return this.eMailField;
            }
            set {
                this.eMailField = value;
            }
        }
        
        /// <remarks/>
        public string Mobile {
            get {
                return this.mobileField;
            }
            set {
                this.mobileField = value;
            }
        }
        
        /// <remarks/>
        public string QQ {
            get {
                return this.qqField;
            }
            set {
                this.qqField = value;
            }
        }
        
        /// <remarks/>
        public string QQAccessToken {
            get {
                return this.qQAccessTokenField;
            }
            set {
                this.qQAccessTokenField = value;
            }
        }
        
        /// <remarks/>
        public string QQOpenId {
            get {
                return this.qQOpenIdField;
            }
            set {
                this.qQOpenIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> CreateTime {
            get {
                return this.createTimeField;
            }
            set {
                this.createTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> UpdateTime {
            get {
                return this.updateTimeField;
            }
            set {
                this.updateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        public string Province {
            get {
                return this.provinceField;
            }
            set {
                this.provinceField = value;
            }
        }
        
        /// <remarks/>
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SaleAddress {
            get {
                return this.saleAddressField;
            }
            set {
                this.saleAddressField = value;
            }
        }
        
        /// <remarks/>
        public int AuditStatus {
            get {
                return this.auditStatusField;
            }
            set {
                this.auditStatusField = value;
            }
        }
        
        /// <remarks/>
        public string Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }
        
        /// <remarks/>
        public string Street {
            get {
                return this.streetField;
            }
            set {
                this.streetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<long> AgentId {
            get {
                return this.agentIdField;
            }
            set {
                this.agentIdField = value;
            }
        }
        
        /// <remarks/>
        public string HeadUrl {
            get {
                return this.headUrlField;
            }
            set {
                this.headUrlField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class EntityReferenceOfRole : EntityReference {
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetAppVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAppVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
