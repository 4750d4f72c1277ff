namespace PrintBarcode.BrisaVel {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ProductDressModel {
        
        private ProductModel productmodelField;
        
        private DressModel dressmodelField;
        
        private string productCategoryNameField;

        public ProductModel productmodel {
            get {
                return this.productmodelField;
            }
            set {
                this.productmodelField = value;
            }
        }

        public DressModel dressmodel {
            get {
                return this.dressmodelField;
            }
            set {
                this.dressmodelField = value;
            }
        }
        public string ProductCategoryName {
            get {
                return this.productCategoryNameField;
            }
            set {
                this.productCategoryNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ProductModel : EntityObject {
        
        private int idField;
        
        private string productModelNameField;
        
        private int productCategoryIDField;
        
        private int manufacturerField;
        
        private byte[] productImageField;
        
        private string manufacturerNoticeURLField;
        
        private int serviceTimeInDaysField;
        
        private int discountInDaysField;
        
        private string maintainPriceURLField;
        
        private string productIntroURLField;
        
        private string handbookURLField;
        
        private string printLeftStringField;
        
        private string printBottomStringField;
        
        private bool printProductNameField;
        
        private System.DateTime createTimeField;
        
        private System.DateTime updateTimeField;
        
        private string remarkField;
        
        private string btn1LabelField;
        
        private string btn1URLField;
        
        private string btn2LabelField;
        
        private string btn2URLField;
        
        private string btn3LabelField;
        
        private string btn3URLField;
        
        private string btn4LabelField;
        
        private string btn4URLField;
        
        private string btn5LabelField;
        
        private string btn5URLField;
        
        private string btn6LabelField;
        
        private string btn6URLField;
        
        private System.Nullable<int> packStoreField;
        
        private System.Nullable<int> productStoreField;
        
        private System.Nullable<int> storeBaseCountField;
        
        private string wXPubAccountField;
        
        private string regedTextField;
        
        private int serviceTimeShowTypeField;
        
        private int showProductCodeField;
        
        private System.Nullable<decimal> retailPriceField;
        
        private int productionDateSelTypeField;
        
        private int afterSalesServiceBtnStatusField;
        
        private int registerBtnStatusField;
        
        private int productValidateBtnStatusField;
        
        private int wantToServiceBtnStatusField;
        
        private int appDownViewStatusField;
        
        private int commentBtnStatusField;
        
        private string weChatURLField;
        
        private int remindDayField;
        
        private int msgCountField;
        
        private int sendTimeSpanField;
        
        private int sendTimeField;
        
        private int changeInDaysField;
        
        private int repairEnableChangeFilterField;
        
        private string customizeChangeInDayNameField;
        
        private string remark2Field;
        
        private string remark3Field;
        
        private string modelBrandField;
        
        private string modelColorField;
        
        private string modelConfigurationField;
        
        private int repairedServiceTimeInDaysField;
        
        private System.Nullable<int> productBrandIDField;
        
        private string lotteryUrlField;
        
        private int myRepairBtnStatusField;
        
        private string dressModuleField;
        
        private string plusMaterialNameField;
        
        private string liningField;
        
        private string filterField;
        
        private string plusMaterialPriceField;
        
        private string ingredientField;
        
        private string materialField;
        
        private string excipientsField;
        
        private string dressColorField;
        
        private string sampleDesignerField;
        
        private string designerField;
        
        private string makingHousingField;
        
        private string baromonField;
        
        private string fabricCostPriceField;
        
        private string fuLiaoMerchantField;
        
        private string fuLiaoCostPriceField;
        
        private string larghezzaField;
        
        private string dressWeightField;
        
        private string dressCustomerField;
        
        private string dressPriceField;
        
        private string dressLabourCostField;
        
        private string dressTotalCostField;
        
        private string dressProfitField;
        
        private string productPicUrl2Field;
        
        private string productPicUrl3Field;
        
        private string productPicUrl4Field;
        
        private string productPicUrl5Field;
        
        private string dressRemarkField;
        
        private string dressBigCustomerField;
        
        private string customerShowJsonStrField;
        
        private int isShowProductModelBrandStrField;
        
        private int isShowProductCodeStrField;
        
        private int isShowProductStrField;
        
        private int isShowProductModelStrField;
        
        private int afterSalesServicePwdStatusField;
        
        private string enterpriseBarcodeField;
        
        private int delayMField;
        
        private int secondChangeInDaysField;
        
        private int secondRemindDayField;
        
        private string secondServerNameField;
        
        private int thirdChangeInDaysField;
        
        private int thirdRemindDayField;
        
        private string thirdServerNameField;
        
        private int fourChangeInDaysField;
        
        private int fourRemindDayField;
        
        private string fourServerNameField;
        
        private int lotteryBtnStatusField;
        
        private string customizeNameField;
        
        private string customizeValueField;
        
        private int issuerCountField;
        
        private string suitableRangeField;
        
        private System.Nullable<System.DateTime> issuerDateField;
        
        private string cardBarcodePreField;
        
        private int integralField;
        
        private int customFlagField;
        
        private string customInputShowName1Field;
        
        private string customInputShowName2Field;
        
        private string customInputShowName3Field;
        
        private string customInputShowName4Field;
        
        private string customInputShowName5Field;
        
        private int fiveChangeInDaysField;
        
        private int fiveRemindDayField;
        
        private string fiveServerNameField;
        
        private int serverTimeCalMethodField;
        
        private decimal installServiceFeeField;
        
        private decimal repairServiceFeeField;
        
        private EntityReferenceOfCustomer customerReferenceField;

        private EntityReferenceOfDressModel dressModelReferenceField;

        private EntityReferenceOfProductCategory productCategoryReferenceField;

        private EntityReferenceOfProductBrand productBrandReferenceField;
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        public string ProductModelName {
            get {
                return this.productModelNameField;
            }
            set {
                this.productModelNameField = value;
            }
        }
        public int ProductCategoryID {
            get {
                return this.productCategoryIDField;
            }
            set {
                this.productCategoryIDField = value;
            }
        }
        public int Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ProductImage {
            get {
                return this.productImageField;
            }
            set {
                this.productImageField = value;
            }
        }
        public string ManufacturerNoticeURL {
            get {
                return this.manufacturerNoticeURLField;
            }
            set {
                this.manufacturerNoticeURLField = value;
            }
        }
        public int ServiceTimeInDays {
            get {
                return this.serviceTimeInDaysField;
            }
            set {
                this.serviceTimeInDaysField = value;
            }
        }
        public int DiscountInDays {
            get {
                return this.discountInDaysField;
            }
            set {
                this.discountInDaysField = value;
            }
        }
        public string MaintainPriceURL {
            get {
                return this.maintainPriceURLField;
            }
            set {
                this.maintainPriceURLField = value;
            }
        }
        public string ProductIntroURL {
            get {
                return this.productIntroURLField;
            }
            set {
                this.productIntroURLField = value;
            }
        }
        public string HandbookURL {
            get {
                return this.handbookURLField;
            }
            set {
                this.handbookURLField = value;
            }
        }
        public string PrintLeftString {
            get {
                return this.printLeftStringField;
            }
            set {
                this.printLeftStringField = value;
            }
        }
        public string PrintBottomString {
            get {
                return this.printBottomStringField;
            }
            set {
                this.printBottomStringField = value;
            }
        }
        public bool PrintProductName {
            get {
                return this.printProductNameField;
            }
            set {
                this.printProductNameField = value;
            }
        }
        public System.DateTime CreateTime {
            get {
                return this.createTimeField;
            }
            set {
                this.createTimeField = value;
            }
        }
        public System.DateTime UpdateTime {
            get {
                return this.updateTimeField;
            }
            set {
                this.updateTimeField = value;
            }
        }
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        public string Btn1Label {
            get {
                return this.btn1LabelField;
            }
            set {
                this.btn1LabelField = value;
            }
        }
        public string Btn1URL {
            get {
                return this.btn1URLField;
            }
            set {
                this.btn1URLField = value;
            }
        }
        public string Btn2Label {
            get {
                return this.btn2LabelField;
            }
            set {
                this.btn2LabelField = value;
            }
        }
        public string Btn2URL {
            get {
                return this.btn2URLField;
            }
            set {
                this.btn2URLField = value;
            }
        }
        public string Btn3Label {
            get {
                return this.btn3LabelField;
            }
            set {
                this.btn3LabelField = value;
            }
        }
        public string Btn3URL {
            get {
                return this.btn3URLField;
            }
            set {
                this.btn3URLField = value;
            }
        }
        public string Btn4Label {
            get {
                return this.btn4LabelField;
            }
            set {
                this.btn4LabelField = value;
            }
        }
        public string Btn4URL {
            get {
                return this.btn4URLField;
            }
            set {
                this.btn4URLField = value;
            }
        }
        public string Btn5Label {
            get {
                return this.btn5LabelField;
            }
            set {
                this.btn5LabelField = value;
            }
        }
        public string Btn5URL {
            get {
                return this.btn5URLField;
            }
            set {
                this.btn5URLField = value;
            }
        }
        public string Btn6Label {
            get {
                return this.btn6LabelField;
            }
            set {
                this.btn6LabelField = value;
            }
        }
        public string Btn6URL {
            get {
                return this.btn6URLField;
            }
            set {
                this.btn6URLField = value;
            }
        }
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PackStore {
            get {
                return this.packStoreField;
            }
            set {
                this.packStoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ProductStore {
            get {
                return this.productStoreField;
            }
            set {
                this.productStoreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> StoreBaseCount {
            get {
                return this.storeBaseCountField;
            }
            set {
                this.storeBaseCountField = value;
            }
        }
        
        public string WXPubAccount {
            get {
                return this.wXPubAccountField;
            }
            set {
                this.wXPubAccountField = value;
            }
        }
        
        public string RegedText {
            get {
                return this.regedTextField;
            }
            set {
                this.regedTextField = value;
            }
        }
        
        public int ServiceTimeShowType {
            get {
                return this.serviceTimeShowTypeField;
            }
            set {
                this.serviceTimeShowTypeField = value;
            }
        }
        
        public int ShowProductCode {
            get {
                return this.showProductCodeField;
            }
            set {
                this.showProductCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> RetailPrice {
            get {
                return this.retailPriceField;
            }
            set {
                this.retailPriceField = value;
            }
        }
        
        public int ProductionDateSelType {
            get {
                return this.productionDateSelTypeField;
            }
            set {
                this.productionDateSelTypeField = value;
            }
        }
        
        public int AfterSalesServiceBtnStatus {
            get {
                return this.afterSalesServiceBtnStatusField;
            }
            set {
                this.afterSalesServiceBtnStatusField = value;
            }
        }
        
        public int RegisterBtnStatus {
            get {
                return this.registerBtnStatusField;
            }
            set {
                this.registerBtnStatusField = value;
            }
        }
        
        public int ProductValidateBtnStatus {
            get {
                return this.productValidateBtnStatusField;
            }
            set {
                this.productValidateBtnStatusField = value;
            }
        }
        
        public int WantToServiceBtnStatus {
            get {
                return this.wantToServiceBtnStatusField;
            }
            set {
                this.wantToServiceBtnStatusField = value;
            }
        }
        
        public int AppDownViewStatus {
            get {
                return this.appDownViewStatusField;
            }
            set {
                this.appDownViewStatusField = value;
            }
        }
        
        public int CommentBtnStatus {
            get {
                return this.commentBtnStatusField;
            }
            set {
                this.commentBtnStatusField = value;
            }
        }
        
        public string WeChatURL {
            get {
                return this.weChatURLField;
            }
            set {
                this.weChatURLField = value;
            }
        }
        
        public int RemindDay {
            get {
                return this.remindDayField;
            }
            set {
                this.remindDayField = value;
            }
        }
        
        public int MsgCount {
            get {
                return this.msgCountField;
            }
            set {
                this.msgCountField = value;
            }
        }
        
        public int SendTimeSpan {
            get {
                return this.sendTimeSpanField;
            }
            set {
                this.sendTimeSpanField = value;
            }
        }
        
        public int SendTime {
            get {
                return this.sendTimeField;
            }
            set {
                this.sendTimeField = value;
            }
        }
        
        public int ChangeInDays {
            get {
                return this.changeInDaysField;
            }
            set {
                this.changeInDaysField = value;
            }
        }
        
        public int RepairEnableChangeFilter {
            get {
                return this.repairEnableChangeFilterField;
            }
            set {
                this.repairEnableChangeFilterField = value;
            }
        }
        
        public string CustomizeChangeInDayName {
            get {
                return this.customizeChangeInDayNameField;
            }
            set {
                this.customizeChangeInDayNameField = value;
            }
        }
        
        public string Remark2 {
            get {
                return this.remark2Field;
            }
            set {
                this.remark2Field = value;
            }
        }
        
        public string Remark3 {
            get {
                return this.remark3Field;
            }
            set {
                this.remark3Field = value;
            }
        }
        
        public string ModelBrand {
            get {
                return this.modelBrandField;
            }
            set {
                this.modelBrandField = value;
            }
        }
        
        public string ModelColor {
            get {
                return this.modelColorField;
            }
            set {
                this.modelColorField = value;
            }
        }
        
        public string ModelConfiguration {
            get {
                return this.modelConfigurationField;
            }
            set {
                this.modelConfigurationField = value;
            }
        }
        
        public int RepairedServiceTimeInDays {
            get {
                return this.repairedServiceTimeInDaysField;
            }
            set {
                this.repairedServiceTimeInDaysField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ProductBrandID {
            get {
                return this.productBrandIDField;
            }
            set {
                this.productBrandIDField = value;
            }
        }
        
        public string LotteryUrl {
            get {
                return this.lotteryUrlField;
            }
            set {
                this.lotteryUrlField = value;
            }
        }
        
        public int MyRepairBtnStatus {
            get {
                return this.myRepairBtnStatusField;
            }
            set {
                this.myRepairBtnStatusField = value;
            }
        }
        
        public string DressModule {
            get {
                return this.dressModuleField;
            }
            set {
                this.dressModuleField = value;
            }
        }
        
        public string PlusMaterialName {
            get {
                return this.plusMaterialNameField;
            }
            set {
                this.plusMaterialNameField = value;
            }
        }
        
        public string Lining {
            get {
                return this.liningField;
            }
            set {
                this.liningField = value;
            }
        }
        
        public string Filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
            }
        }
        
        public string PlusMaterialPrice {
            get {
                return this.plusMaterialPriceField;
            }
            set {
                this.plusMaterialPriceField = value;
            }
        }
        
        public string Ingredient {
            get {
                return this.ingredientField;
            }
            set {
                this.ingredientField = value;
            }
        }
        
        public string Material {
            get {
                return this.materialField;
            }
            set {
                this.materialField = value;
            }
        }
        
        public string Excipients {
            get {
                return this.excipientsField;
            }
            set {
                this.excipientsField = value;
            }
        }
        
        public string DressColor {
            get {
                return this.dressColorField;
            }
            set {
                this.dressColorField = value;
            }
        }
        
        public string SampleDesigner {
            get {
                return this.sampleDesignerField;
            }
            set {
                this.sampleDesignerField = value;
            }
        }
        
        public string Designer {
            get {
                return this.designerField;
            }
            set {
                this.designerField = value;
            }
        }
        
        public string MakingHousing {
            get {
                return this.makingHousingField;
            }
            set {
                this.makingHousingField = value;
            }
        }
        
        public string Baromon {
            get {
                return this.baromonField;
            }
            set {
                this.baromonField = value;
            }
        }
        
        public string FabricCostPrice {
            get {
                return this.fabricCostPriceField;
            }
            set {
                this.fabricCostPriceField = value;
            }
        }
        
        public string FuLiaoMerchant {
            get {
                return this.fuLiaoMerchantField;
            }
            set {
                this.fuLiaoMerchantField = value;
            }
        }
        
        public string FuLiaoCostPrice {
            get {
                return this.fuLiaoCostPriceField;
            }
            set {
                this.fuLiaoCostPriceField = value;
            }
        }
        
        public string Larghezza {
            get {
                return this.larghezzaField;
            }
            set {
                this.larghezzaField = value;
            }
        }
        
        public string DressWeight {
            get {
                return this.dressWeightField;
            }
            set {
                this.dressWeightField = value;
            }
        }
        
        public string DressCustomer {
            get {
                return this.dressCustomerField;
            }
            set {
                this.dressCustomerField = value;
            }
        }
        
        public string DressPrice {
            get {
                return this.dressPriceField;
            }
            set {
                this.dressPriceField = value;
            }
        }
        
        public string DressLabourCost {
            get {
                return this.dressLabourCostField;
            }
            set {
                this.dressLabourCostField = value;
            }
        }
        
        public string DressTotalCost {
            get {
                return this.dressTotalCostField;
            }
            set {
                this.dressTotalCostField = value;
            }
        }
        
        public string DressProfit {
            get {
                return this.dressProfitField;
            }
            set {
                this.dressProfitField = value;
            }
        }
        
        public string ProductPicUrl2 {
            get {
                return this.productPicUrl2Field;
            }
            set {
                this.productPicUrl2Field = value;
            }
        }
        
        public string ProductPicUrl3 {
            get {
                return this.productPicUrl3Field;
            }
            set {
                this.productPicUrl3Field = value;
            }
        }
        
        public string ProductPicUrl4 {
            get {
                return this.productPicUrl4Field;
            }
            set {
                this.productPicUrl4Field = value;
            }
        }
        
        public string ProductPicUrl5 {
            get {
                return this.productPicUrl5Field;
            }
            set {
                this.productPicUrl5Field = value;
            }
        }
        
        public string DressRemark {
            get {
                return this.dressRemarkField;
            }
            set {
                this.dressRemarkField = value;
            }
        }
        
        public string DressBigCustomer {
            get {
                return this.dressBigCustomerField;
            }
            set {
                this.dressBigCustomerField = value;
            }
        }
        
        public string CustomerShowJsonStr {
            get {
                return this.customerShowJsonStrField;
            }
            set {
                this.customerShowJsonStrField = value;
            }
        }
        
        public int IsShowProductModelBrandStr {
            get {
                return this.isShowProductModelBrandStrField;
            }
            set {
                this.isShowProductModelBrandStrField = value;
            }
        }
        
        public int IsShowProductCodeStr {
            get {
                return this.isShowProductCodeStrField;
            }
            set {
                this.isShowProductCodeStrField = value;
            }
        }
        
        public int IsShowProductStr {
            get {
                return this.isShowProductStrField;
            }
            set {
                this.isShowProductStrField = value;
            }
        }
        
        public int IsShowProductModelStr {
            get {
                return this.isShowProductModelStrField;
            }
            set {
                this.isShowProductModelStrField = value;
            }
        }
        
        public int AfterSalesServicePwdStatus {
            get {
                return this.afterSalesServicePwdStatusField;
            }
            set {
                this.afterSalesServicePwdStatusField = value;
            }
        }
        
        public string EnterpriseBarcode {
            get {
                return this.enterpriseBarcodeField;
            }
            set {
                this.enterpriseBarcodeField = value;
            }
        }
        
        public int DelayM {
            get {
                return this.delayMField;
            }
            set {
                this.delayMField = value;
            }
        }
        
        public int SecondChangeInDays {
            get {
                return this.secondChangeInDaysField;
            }
            set {
                this.secondChangeInDaysField = value;
            }
        }
        
        public int SecondRemindDay {
            get {
                return this.secondRemindDayField;
            }
            set {
                this.secondRemindDayField = value;
            }
        }
        
        public string SecondServerName {
            get {
                return this.secondServerNameField;
            }
            set {
                this.secondServerNameField = value;
            }
        }
        
        public int ThirdChangeInDays {
            get {
                return this.thirdChangeInDaysField;
            }
            set {
                this.thirdChangeInDaysField = value;
            }
        }
        
        public int ThirdRemindDay {
            get {
                return this.thirdRemindDayField;
            }
            set {
                this.thirdRemindDayField = value;
            }
        }
        
        public string ThirdServerName {
            get {
                return this.thirdServerNameField;
            }
            set {
                this.thirdServerNameField = value;
            }
        }
        
        public int FourChangeInDays {
            get {
                return this.fourChangeInDaysField;
            }
            set {
                this.fourChangeInDaysField = value;
            }
        }
        
        public int FourRemindDay {
            get {
                return this.fourRemindDayField;
            }
            set {
                this.fourRemindDayField = value;
            }
        }
        
        public string FourServerName {
            get {
                return this.fourServerNameField;
            }
            set {
                this.fourServerNameField = value;
            }
        }
        
        public int LotteryBtnStatus {
            get {
                return this.lotteryBtnStatusField;
            }
            set {
                this.lotteryBtnStatusField = value;
            }
        }
        
        public string CustomizeName {
            get {
                return this.customizeNameField;
            }
            set {
                this.customizeNameField = value;
            }
        }
        
        public string CustomizeValue {
            get {
                return this.customizeValueField;
            }
            set {
                this.customizeValueField = value;
            }
        }
        
        public int IssuerCount {
            get {
                return this.issuerCountField;
            }
            set {
                this.issuerCountField = value;
            }
        }
        
        public string SuitableRange {
            get {
                return this.suitableRangeField;
            }
            set {
                this.suitableRangeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> IssuerDate {
            get {
                return this.issuerDateField;
            }
            set {
                this.issuerDateField = value;
            }
        }
        
        public string CardBarcodePre {
            get {
                return this.cardBarcodePreField;
            }
            set {
                this.cardBarcodePreField = value;
            }
        }
        
        public int Integral {
            get {
                return this.integralField;
            }
            set {
                this.integralField = value;
            }
        }
        
        public int CustomFlag {
            get {
                return this.customFlagField;
            }
            set {
                this.customFlagField = value;
            }
        }
        
        public string CustomInputShowName1 {
            get {
                return this.customInputShowName1Field;
            }
            set {
                this.customInputShowName1Field = value;
            }
        }
        
        public string CustomInputShowName2 {
            get {
                return this.customInputShowName2Field;
            }
            set {
                this.customInputShowName2Field = value;
            }
        }
        
        public string CustomInputShowName3 {
            get {
                return this.customInputShowName3Field;
            }
            set {
                this.customInputShowName3Field = value;
            }
        }
        
        public string CustomInputShowName4 {
            get {
                return this.customInputShowName4Field;
            }
            set {
                this.customInputShowName4Field = value;
            }
        }
        
        public string CustomInputShowName5 {
            get {
                return this.customInputShowName5Field;
            }
            set {
                this.customInputShowName5Field = value;
            }
        }
        
        public int FiveChangeInDays {
            get {
                return this.fiveChangeInDaysField;
            }
            set {
                this.fiveChangeInDaysField = value;
            }
        }
        
        public int FiveRemindDay {
            get {
                return this.fiveRemindDayField;
            }
            set {
                this.fiveRemindDayField = value;
            }
        }
        
        public string FiveServerName {
            get {
                return this.fiveServerNameField;
            }
            set {
                this.fiveServerNameField = value;
            }
        }
        
        public int ServerTimeCalMethod {
            get {
                return this.serverTimeCalMethodField;
            }
            set {
                this.serverTimeCalMethodField = value;
            }
        }
        
        public decimal InstallServiceFee {
            get {
                return this.installServiceFeeField;
            }
            set {
                this.installServiceFeeField = value;
            }
        }
        
        public decimal RepairServiceFee {
            get {
                return this.repairServiceFeeField;
            }
            set {
                this.repairServiceFeeField = value;
            }
        }
        
        public EntityReferenceOfCustomer CustomerReference {
            get {
                return this.customerReferenceField;
            }
            set {
                this.customerReferenceField = value;
            }
        }
        
        public EntityReferenceOfDressModel DressModelReference {
            get {
                return this.dressModelReferenceField;
            }
            set {
                this.dressModelReferenceField = value;
            }
        }
        
        public EntityReferenceOfProductCategory ProductCategoryReference {
            get {
                return this.productCategoryReferenceField;
            }
            set {
                this.productCategoryReferenceField = value;
            }
        }
        
        public EntityReferenceOfProductBrand ProductBrandReference {
            get {
                return this.productBrandReferenceField;
            }
            set {
                this.productBrandReferenceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EntityReferenceOfCustomer : EntityReference {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EntityReferenceOfDressModel : EntityReference {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EntityReferenceOfProductCategory : EntityReference {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EntityReferenceOfProductBrand : EntityReference {
    }
}
