/*
 * Holds the printed fields of one garment label and builds its strip of care symbols.
 * GetWashingMethodsImg loads one image per ID through PrintWashingMethodRow, draws the images left
 * to right on a white bitmap, and returns it as PNG bytes through
 * PrintWashingMethodRow.ToPngBytes. IDs that yield no image are skipped, and it returns null when
 * nothing is left to draw.
 */
using System.Collections.Generic;

namespace PrintBarCode.Models.DataModel
{
    /// <summary>
    /// One garment label of the dress report.
    /// </summary>
    public class PrintDressRow
    {
        /// <summary>
        /// Product model ID of the garment.
        /// </summary>
        public int DressID1 { get; set; }
        public string ProductModelName1 { get; set; }
        public string ProductNumber1 { get; set; }
        public bool DisplayProductNumber1 { get; set; }
        public string DressSize1 { get; set; }
        public string DressSizeShortName1 { get; set; }
        public string Color1 { get; set; }
        public bool DisplayColor1 { get; set; }
        public string Std1 { get; set; }
        public string SafeType1 { get; set; }
        public string Grade1 { get; set; }
        public string Checker1 { get; set; }
        public string Element1 { get; set; }
        public string PriceTitle1 { get; set; }
        public string Price1 { get; set; }
        public string Remark1 { get; set; }
        public string QrCodeRightTxt { get; set; }
        public byte[] QRCodeImg1 { get; set; }
        public byte[] BarcodeImg1 { get; set; }
        public bool DisplayBarcode1 { get; set; }
        public byte[] BarcodeImg2_1 { get; set; }
        public bool DisplayBarcode2_1 { get; set; }
        /// <summary>
        /// The garment's care symbols in one strip.
        /// </summary>
        public byte[] WashingMethodsImg1 { get; set; }

        /// <summary>
        /// The care symbols of the given washing method IDs side by side, in the order given; null
        /// when there are none.
        /// </summary>
        public byte[] GetWashingMethodsImg(int[] washingMethodIDs)
        {
            if (washingMethodIDs == null || washingMethodIDs.Length == 0)
            {
                return null;
            }
            List<System.Drawing.Image> images = new List<System.Drawing.Image>();
            foreach (int id in washingMethodIDs)
            {
                System.Drawing.Image img = PrintWashingMethodRow.LoadWashingMethodImage(id);
                // An ID whose image loads as null is left out, so the strip shows no gap for it.
                if (img != null)
                {
                    images.Add(img);
                }
            }
            // When every load failed the result is null, the same as for empty input.
            if (images.Count == 0)
            {
                return null;
            }
            // The strip is as wide as all images together and as tall as the tallest: widths 40,
            // 40, 50 and heights 40, 40, 48 give 130 by 48.
            int width = 0;
            int height = 0;
            foreach (var img in images)
            {
                width += img.Width;
                height = System.Math.Max(height, img.Height);
            }
            using (System.Drawing.Bitmap strip = new System.Drawing.Bitmap(width, height))
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(strip))
                {
                    // A new Bitmap starts transparent, so clearing to white fills the space below
                    // shorter images with white.
                    g.Clear(System.Drawing.Color.White);
                    int left = 0;
                    foreach (var img in images)
                    {
                        // Each image is drawn top-aligned at its own size, starting where the
                        // previous one ended.
                        g.DrawImage(img, left, 0, img.Width, img.Height);
                        left += img.Width;
                        // Each image is disposed once it has been drawn, since this method loaded
                        // it and nothing else holds it.
                        img.Dispose();
                    }
                }
                // The bytes are taken while the strip is still alive, before the using block
                // disposes it.
                return PrintWashingMethodRow.ToPngBytes(strip);
            }
        }
    }
}
