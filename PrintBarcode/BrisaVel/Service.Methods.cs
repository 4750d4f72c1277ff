/*
 * Wraps a set of remote SOAP operations as blocking client calls. Every method follows the same
 * path: it packs its parameters into an object array in declared order, passes that array and the
 * operation name to the inherited Invoke, then casts the first element of the returned array to
 * its declared return type. The SoapHeader attribute on each method names the MySoapHeaderValue
 * member, so whatever header object that member holds is sent with each request and has to be set
 * before calling. Server faults and transport failures come out of Invoke as exceptions, never as
 * return values.
 */
namespace PrintBarcode.BrisaVel {
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Login", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LoginUser Login(string userName, string password) {
            // Invoke finds the method in this class by the name given here and reads its
            // attributes to build the request. The name must match the C# method name exactly, and
            // the array must follow the parameter order, because the wrapped style writes the
            // values as child elements in that order.
            object[] results = this.Invoke("Login", new object[] {
                        userName,
                        password});
            // results[0] holds the deserialized return element. Because LoginUser is a reference
            // type, a null result passes through the cast and reaches the caller as null, with no
            // exception.
            return ((LoginUser)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCustomer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Customer GetCustomer(int customerID) {
            // The int is boxed into the argument array, and the serializer writes it in the
            // request from that boxed value.
            object[] results = this.Invoke("GetCustomer", new object[] {
                        customerID});
            return ((Customer)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsPrintBarcodeAuthorized", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsPrintBarcodeAuthorized(int userID) {
            // The call blocks the calling thread until the response arrives, so calling it from a
            // form handler freezes the UI for the length of the round trip.
            object[] results = this.Invoke("IsPrintBarcodeAuthorized", new object[] {
                        userID});
            // Casting to bool unboxes the result. A null in results[0] would throw
            // NullReferenceException here and would never be read as false.
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsPrintDressAuthorized", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsPrintDressAuthorized(int userID) {
            object[] results = this.Invoke("IsPrintDressAuthorized", new object[] {
                        userID});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleBarcode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetSaleBarcode(long saleMID) {
            // saleMID is a long here, while the user and customer IDs in the other calls are int,
            // so the value has to keep this width to match the declared parameter.
            object[] results = this.Invoke("GetSaleBarcode", new object[] {
                        saleMID});
            return ((string[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPrintBarcodeRows", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintBarcodeItemsResult GetPrintBarcodeRows(long saleMID) {
            // Same argument as GetSaleBarcode, but the reply is deserialized into a
            // PrintBarcodeItemsResult instead of a string array, so the two calls cannot be
            // swapped.
            object[] results = this.Invoke("GetPrintBarcodeRows", new object[] {
                        saleMID});
            return ((PrintBarcodeItemsResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPackBarcodeRecord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPackBarcodeRecord(string startDate, string endDate, string productModelName, string serialNumber) {
            // The two dates travel as plain strings, so this client applies no date format or
            // validation. Whatever text the caller passes is sent unchanged, in the order start,
            // end, model name, serial number.
            object[] results = this.Invoke("GetPackBarcodeRecord", new object[] {
                        startDate,
                        endDate,
                        productModelName,
                        serialNumber});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleMList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSaleMList() {
            // A call with no parameters passes an empty array, never null, so Invoke still gets an
            // argument list of length zero to match the method's signature.
            object[] results = this.Invoke("GetSaleMList", new object[0]);
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSaleDList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSaleDList(long saleMID) {
            // The DataSet reply is deserialized with its schema, so callers read tables and
            // columns by the names the response carries.
            object[] results = this.Invoke("GetSaleDList", new object[] {
                        saleMID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetProductModelList2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetProductModelList2(long userID, string productModelName) {
            // Differs from GetProductModelList only by the extra productModelName, which is
            // written after userID.
            object[] results = this.Invoke("GetProductModelList2", new object[] {
                        userID,
                        productModelName});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetProductModelList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetProductModelList(long userID) {
            // userID is declared long here even though the authorization calls take an int user
            // ID, so callers may need to widen the value.
            object[] results = this.Invoke("GetProductModelList", new object[] {
                        userID});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PrintProductNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintProductModelResult PrintProductNew(string barcode, int customerID) {
            // Unlike the model-based print calls, this one is keyed by a barcode string plus
            // customerID and sends no user name or mobile.
            object[] results = this.Invoke("PrintProductNew", new object[] {
                        barcode,
                        customerID});
            return ((PrintProductModelResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PrintProductModel2HasMan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintProductModelResult PrintProductModel2HasMan(int productModelID, int count, bool normalType, int saleAddressID, string userName, string mobile) {
            // Six values in declared order, with the bool normalType in the third position. A
            // reordered array would put values under the wrong parameter names.
            object[] results = this.Invoke("PrintProductModel2HasMan", new object[] {
                        productModelID,
                        count,
                        normalType,
                        saleAddressID,
                        userName,
                        mobile});
            return ((PrintProductModelResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PrintProductModel3HasMan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintProductModelResult PrintProductModel3HasMan(int productModelID, int count, bool normalType, int saleAddressID, int runningNumber, string userName, string mobile) {
            // Adds runningNumber between saleAddressID and userName compared with
            // PrintProductModel2HasMan, so argument lists copied between these methods have to be
            // rebuilt position by position.
            object[] results = this.Invoke("PrintProductModel3HasMan", new object[] {
                        productModelID,
                        count,
                        normalType,
                        saleAddressID,
                        runningNumber,
                        userName,
                        mobile});
            return ((PrintProductModelResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PrintProductModel4HasMan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintProductModelResult PrintProductModel4HasMan(int productModelID, int count, bool normalType, int saleAddressID, int runningNumber, string serialNumber, string userName, string mobile) {
            // Adds serialNumber after runningNumber, which gives eight values in total.
            object[] results = this.Invoke("PrintProductModel4HasMan", new object[] {
                        productModelID,
                        count,
                        normalType,
                        saleAddressID,
                        runningNumber,
                        serialNumber,
                        userName,
                        mobile});
            return ((PrintProductModelResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PrintProductModel5HasMan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintProductModelResult PrintProductModel5HasMan(int productModelID, int count, bool normalType, int saleAddressID, int runningNumber, string serialNumber, string userName, string mobile) {
            // Has the same parameter list as PrintProductModel4HasMan. Only the operation name
            // string and the SOAP action tell the two requests apart, so both must keep their own
            // name.
            object[] results = this.Invoke("PrintProductModel5HasMan", new object[] {
                        productModelID,
                        count,
                        normalType,
                        saleAddressID,
                        runningNumber,
                        serialNumber,
                        userName,
                        mobile});
            return ((PrintProductModelResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PrintPackInnerBarcodeHasMan", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintProductModelResult PrintPackInnerBarcodeHasMan(int productModelID, int count, int saleAddressID, int packCount, string userName, string mobile) {
            // packCount is the fourth value, between saleAddressID and userName. Moving it would
            // shift every later argument.
            object[] results = this.Invoke("PrintPackInnerBarcodeHasMan", new object[] {
                        productModelID,
                        count,
                        saleAddressID,
                        packCount,
                        userName,
                        mobile});
            return ((PrintProductModelResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBarcodeBySerialNumber", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBarcodeBySerialNumber(System.DateTime startDate, System.DateTime endDate) {
            // These dates are DateTime values, unlike the strings in GetPackBarcodeRecord, so the
            // XML serializer formats them, including any time zone information their Kind carries.
            object[] results = this.Invoke("GetBarcodeBySerialNumber", new object[] {
                        startDate,
                        endDate});
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PrintPackBarcode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintProductModelResult PrintPackBarcode(string packStartNumber, string packEndNumber, int customerID, int productModelID) {
            // The pack start and end numbers are sent as strings, so any leading zeros the caller
            // includes are kept exactly as given.
            object[] results = this.Invoke("PrintPackBarcode", new object[] {
                        packStartNumber,
                        packEndNumber,
                        customerID,
                        productModelID});
            return ((PrintProductModelResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PrintDress", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DressResult PrintDress(int count, int productModelID) {
            // count comes before productModelID here, the reverse of the order in the
            // PrintProductModel calls. Mixing up two ints would still compile and silently send
            // swapped values.
            object[] results = this.Invoke("PrintDress", new object[] {
                        count,
                        productModelID});
            return ((DressResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PrintDressLabel2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DressLabelResult PrintDressLabel2(OrderDetail[] orderDetails) {
            // The whole OrderDetail array goes as a single argument, serialized as one element
            // holding one child per entry in array order.
            object[] results = this.Invoke("PrintDressLabel2", new object[] {
                        orderDetails});
            return ((DressLabelResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDressSizes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DressSize[] GetDressSizes() {
            // A parameterless call whose reply is cast straight to a DressSize array.
            object[] results = this.Invoke("GetDressSizes", new object[0]);
            return ((DressSize[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetProductModelID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetProductModelID(string productModelName) {
            // The int cast unboxes results[0], so an empty reply throws here and is not turned
            // into zero.
            object[] results = this.Invoke("GetProductModelID", new object[] {
                        productModelName});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddUpdateDressProductModel", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Result AddUpdateDressProductModel(ProductDressModel model) {
            // The ProductDressModel object is serialized field by field into the request, and the
            // Result that comes back is cast unchanged.
            object[] results = this.Invoke("AddUpdateDressProductModel", new object[] {
                        model});
            return ((Result)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadOutCodeFromExcel", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintProductModelResult UploadOutCodeFromExcel(int customerID, int productModelID, string userName, string mobile, string[] serialNumbers) {
            // serialNumbers goes last and is serialized in array order, so the order the caller
            // builds is the order sent.
            object[] results = this.Invoke("UploadOutCodeFromExcel", new object[] {
                        customerID,
                        productModelID,
                        userName,
                        mobile,
                        serialNumbers});
            return ((PrintProductModelResult)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("MySoapHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadBootCodeFromExcel", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PrintProductModelResult UploadBootCodeFromExcel(int customerID, int productModelID, string userName, string mobile, string[] serialNumbers, string[] contents) {
            // Sends serialNumbers and contents as two separate arrays. Nothing here compares their
            // lengths or pairs their entries.
            object[] results = this.Invoke("UploadBootCodeFromExcel", new object[] {
                        customerID,
                        productModelID,
                        userName,
                        mobile,
                        serialNumbers,
                        contents});
            return ((PrintProductModelResult)(results[0]));
        }
        
        /// <summary>
        /// Returns true only for an absolute URL whose host is localhost, in any letter case, and
        /// whose port is 1024 or higher.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            // The null or empty check comes first because the Uri constructor below would throw on
            // those inputs, not return false.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // A relative or malformed URL makes the Uri constructor throw UriFormatException, so
            // only null or empty text gives false without an exception.
            System.Uri wsUri = new System.Uri(url);
            // A localhost URL with port 8080 passes both tests and returns true. The same URL with
            // no port uses the http default of 80, which is below 1024, so it returns false. A
            // numeric loopback address fails the host comparison even on a high port.
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            // Every URL that fails either the port test or the host test ends up here.
            return false;
        }
    }
}
