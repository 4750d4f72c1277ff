namespace PrintBarcode.Models
{
    /// <summary>
    /// One garment order line: read from the Excel order, shown in PrintFromExcelForm's grid and
    /// sent to the service as a BrisaVel.OrderDetail.
    /// </summary>
    public class OrderDetail
    {
        /// <summary>
        /// 0 or less while the model is not registered.
        /// </summary>
        public int ProductModelID { get; set; }
        public string ProductModelName { get; set; }
        public string ProductCategoryName { get; set; }
        public string Color { get; set; }
        /// <summary>
        /// Whether the label shows the colour.
        /// </summary>
        public bool DisplayColor { get; set; }
        public string DressSizeShortName { get; set; }
        public string Barcode { get; set; }
        public string GBBarcode { get; set; }
        /// <summary>
        /// Number of labels to print.
        /// </summary>
        public int Count { get; set; }
        public string Remark { get; set; }
        public int SaleAddressID { get; set; }
    }
}
