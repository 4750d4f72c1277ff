namespace PrintBarcode.Models
{
    /// <summary>
    /// What a pack label's QR carries, serialised to JSON (short names keep the code small).
    /// </summary>
    public class PackLblContent
    {
        /// <summary>
        /// Format version.
        /// </summary>
        public int v { get; set; }
        /// <summary>
        /// Pack code.
        /// </summary>
        public string i { get; set; }
        /// <summary>
        /// Product model ID.
        /// </summary>
        public int p { get; set; }
        /// <summary>
        /// Product model name.
        /// </summary>
        public string pn { get; set; }
        /// <summary>
        /// Product (category) name.
        /// </summary>
        public string pr { get; set; }
        /// <summary>
        /// Number of items in the pack.
        /// </summary>
        public int c { get; set; }
    }
}
