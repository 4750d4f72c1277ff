#pragma warning disable 1591
namespace PrintBarcode.BrisaVel {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event IsPrintDressAuthorizedCompletedEventHandler IsPrintDressAuthorizedCompleted;
        
        /// <remarks/>
        public event GetSaleBarcodeCompletedEventHandler GetSaleBarcodeCompleted;
        
        /// <remarks/>
        public event GetPrintBarcodeRowsCompletedEventHandler GetPrintBarcodeRowsCompleted;
        
        /// <remarks/>
        public event GetPackBarcodeRecordCompletedEventHandler GetPackBarcodeRecordCompleted;
        
        /// <remarks/>
        public event GetSaleMListCompletedEventHandler GetSaleMListCompleted;
        
        /// <remarks/>
        public event GetSaleDListCompletedEventHandler GetSaleDListCompleted;
        
        /// <remarks/>
        public event GetProductModelList2CompletedEventHandler GetProductModelList2Completed;
        
        /// <remarks/>
        public event GetProductModelListCompletedEventHandler GetProductModelListCompleted;
        
        /// <remarks/>
        public event PrintProductNewCompletedEventHandler PrintProductNewCompleted;
        
        /// <remarks/>
        public event PrintProductCompletedEventHandler PrintProductCompleted;
        
        /// <remarks/>
        public event PrintProductModelCompletedEventHandler PrintProductModelCompleted;
        
        /// <remarks/>
        public event PrintProductModelHasManCompletedEventHandler PrintProductModelHasManCompleted;
        
        /// <remarks/>
        public event PrintProductionPlanBarCompletedEventHandler PrintProductionPlanBarCompleted;
        
        /// <remarks/>
        public event PrintProductModel2CompletedEventHandler PrintProductModel2Completed;
        
        /// <remarks/>
        public event PrintProductModel2HasManCompletedEventHandler PrintProductModel2HasManCompleted;
        
        /// <remarks/>
        public event PrintProductModel3CompletedEventHandler PrintProductModel3Completed;
        
        /// <remarks/>
        public event PrintProductModel3HasManCompletedEventHandler PrintProductModel3HasManCompleted;
        
        /// <remarks/>
        public event PrintProductModel4CompletedEventHandler PrintProductModel4Completed;
        
        /// <remarks/>
        public event PrintProductModel4HasManCompletedEventHandler PrintProductModel4HasManCompleted;
        
        /// <remarks/>
        public event PrintProductModel5HasManCompletedEventHandler PrintProductModel5HasManCompleted;
        
        /// <remarks/>
        public event PrintPackInnerBarcodeCompletedEventHandler PrintPackInnerBarcodeCompleted;
        
        /// <remarks/>
        public event PrintPackInnerBarcodeHasManCompletedEventHandler PrintPackInnerBarcodeHasManCompleted;
        
        /// <remarks/>
        public event GetBarcodeBySerialNumberCompletedEventHandler GetBarcodeBySerialNumberCompleted;
        
        /// <remarks/>
        public event PrintPackBarcodeCompletedEventHandler PrintPackBarcodeCompleted;
        
        /// <remarks/>
        public event LabelFCompletedEventHandler LabelFCompleted;
        
        /// <remarks/>
        public event LabelPntCountCompletedEventHandler LabelPntCountCompleted;
        
        /// <remarks/>
        public event GetAddrssListCompletedEventHandler GetAddrssListCompleted;
        
        /// <remarks/>
        public event PrintDressCompletedEventHandler PrintDressCompleted;
    }
}

#pragma warning restore 1591
