/*
 * Carries one report row of up to four labels as flat properties, eight per slot plus one flag
 * that covers the whole row. It has no logic, so whatever fills it decides which slots are used.
 */
namespace PrintBarcode.Models
{
    /// <summary>
    /// One report row of QR-code/barcode labels: up to four labels side by side, slot n in the
    /// members ending in n.
    /// </summary>
    public class PrintBarcodeRow
    {
        /// <summary>
        /// Members of slot 1; slots 2 to 4 repeat the same eight with their own number.
        /// </summary>
        public string ID1 { get; set; }
        /// <summary>
        /// The label's image as raw bytes.
        /// </summary>
        public byte[] Img1 { get; set; }
        public string ProductName1 { get; set; }
        public string ProductCategoryName1 { get; set; }
        public string CustomerName1 { get; set; }
        public string ServiceTel1 { get; set; }
        public string PrintLeftString1 { get; set; }
        public string PrintBottomString1 { get; set; }
        /// <summary>
        /// Slot 2 has the same shape as slot 1; a slot that is never filled keeps null strings and
        /// a null image.
        /// </summary>
        public string ID2 { get; set; }
        public byte[] Img2 { get; set; }
        public string ProductName2 { get; set; }
        public string ProductCategoryName2 { get; set; }
        public string CustomerName2 { get; set; }
        public string ServiceTel2 { get; set; }
        public string PrintLeftString2 { get; set; }
        public string PrintBottomString2 { get; set; }
        /// <summary>
        /// Slot 3, filled the same way as the first two.
        /// </summary>
        public string ID3 { get; set; }
        public byte[] Img3 { get; set; }
        public string ProductName3 { get; set; }
        public string ProductCategoryName3 { get; set; }
        public string CustomerName3 { get; set; }
        public string ServiceTel3 { get; set; }
        public string PrintLeftString3 { get; set; }
        public string PrintBottomString3 { get; set; }
        /// <summary>
        /// Slot 4, the last of the row.
        /// </summary>
        public string ID4 { get; set; }
        public byte[] Img4 { get; set; }
        public string ProductName4 { get; set; }
        public string ProductCategoryName4 { get; set; }
        public string CustomerName4 { get; set; }
        public string ServiceTel4 { get; set; }
        public string PrintLeftString4 { get; set; }
        public string PrintBottomString4 { get; set; }
        /// <summary>
        /// Whether the report prints the serial (ID) texts.
        /// </summary>
        public bool PrintSerialNumber { get; set; }
    }
}
