// Stands in for ThoughtWorks.QRCode (Codec.QRCodeEncoder, Codec.Util.QRCodeUtility), which no
// registry serves here. The QR symbol is really made with ZXing.Net: the text's bytes in the given
// Encoding, the given version when they fit it (else the smallest that holds them), the given
// error-correction level, each module QRCodeScale pixels, with the standard 4-module quiet zone.
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ZXing;
using ZXing.QrCode.Internal;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE
        {
            BYTE
        }

        public enum ERROR_CORRECTION
        {
            M,
            H
        }

        private const int QuietZone = 4;

        public ENCODE_MODE QRCodeEncodeMode { get; set; }
        public int QRCodeScale { get; set; } = 4;
        public int QRCodeVersion { get; set; } = 7;
        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; } = ERROR_CORRECTION.M;

        public Bitmap Encode(string content, Encoding encoding)
        {
            // 按给定编码取字节，再以 ISO-8859-1 逐字节交给 ZXing，使码中正好是这些字节。
            byte[] bytes = encoding.GetBytes(content);
            string raw = Encoding.GetEncoding("ISO-8859-1").GetString(bytes);
            ErrorCorrectionLevel level = QRCodeErrorCorrect == ERROR_CORRECTION.H ? ErrorCorrectionLevel.H : ErrorCorrectionLevel.M;
            Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
            hints[EncodeHintType.CHARACTER_SET] = "ISO-8859-1";
            hints[EncodeHintType.DISABLE_ECI] = true;
            ZXing.QrCode.Internal.QRCode code = null;
            if (QRCodeVersion >= 1 && QRCodeVersion <= 40)
            {
                try
                {
                    hints[EncodeHintType.QR_VERSION] = QRCodeVersion;
                    code = ZXing.QrCode.Internal.Encoder.encode(raw, level, hints);
                }
                catch (WriterException)
                {
                    hints.Remove(EncodeHintType.QR_VERSION);
                }
            }
            if (code == null)
            {
                code = ZXing.QrCode.Internal.Encoder.encode(raw, level, hints);
            }
            ByteMatrix matrix = code.Matrix;
            int size = (matrix.Width + 2 * QuietZone) * QRCodeScale;
            Bitmap image = new Bitmap(size, size);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                for (int y = 0; y < matrix.Height; y++)
                {
                    for (int x = 0; x < matrix.Width; x++)
                    {
                        if (matrix[x, y] == 1)
                        {
                            g.FillRectangle(Brushes.Black, (x + QuietZone) * QRCodeScale, (y + QuietZone) * QRCodeScale, QRCodeScale, QRCodeScale);
                        }
                    }
                }
            }
            return image;
        }
    }
}

namespace ThoughtWorks.QRCode.Codec.Util
{
    public static class QRCodeUtility
    {
        /// <summary>
        /// 文字中有 ASCII 以外的字符时为 true。
        /// </summary>
        public static bool IsUniCode(string value)
        {
            foreach (char c in value)
            {
                if (c > 0x7F)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
