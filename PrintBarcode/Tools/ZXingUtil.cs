using System.IO;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace PrintBarcode.Tools
{
    /// <summary>
    /// QR codes and linear barcodes made with ZXing.Net, returned as PNG bytes for the report
    /// image fields.
    /// </summary>
    public static class ZXingUtil
    {
        /// <summary>
        /// QR code of text. With utf8 the text is encoded as UTF-8, which the pack labels need
        /// because their content carries Chinese names.
        /// </summary>
        public static byte[] GenQRCodeImg(string text, bool utf8)
        {
            QrCodeEncodingOptions options = new QrCodeEncodingOptions
            {
                Width = 200,
                Height = 200,
                Margin = 1,
                ErrorCorrection = ZXing.QrCode.Internal.ErrorCorrectionLevel.M
            };
            if (utf8)
            {
                options.CharacterSet = "UTF-8";
            }
            return Write(BarcodeFormat.QR_CODE, options, text);
        }

        /// <summary>
        /// Code 128 of text. pureBarcode leaves out the text under the bars (the label prints it
        /// itself).
        /// </summary>
        public static byte[] GetBarcode(string text, bool pureBarcode)
        {
            return GetBarcode(text, pureBarcode, 0);
        }

        /// <summary>
        /// type 0: Code 128 of text; type 1: EAN-13 (the "69" article code) of text, 12 or 13
        /// digits. pureBarcode leaves out the text under the bars.
        /// </summary>
        public static byte[] GetBarcode(string text, bool pureBarcode, int type)
        {
            EncodingOptions options = new EncodingOptions
            {
                Width = 300,
                Height = 80,
                // Quiet zone wide enough for scanners.
                Margin = 10,
                PureBarcode = pureBarcode
            };
            return Write(type == 1 ? BarcodeFormat.EAN_13 : BarcodeFormat.CODE_128, options, text);
        }

        private static byte[] Write(BarcodeFormat format, EncodingOptions options, string text)
        {
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = format,
                Options = options
            };
            using (System.Drawing.Bitmap bmp = writer.Write(text))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
