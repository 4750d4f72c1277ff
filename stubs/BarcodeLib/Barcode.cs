// Stands in for BarcodeLib (Barcode, TYPE, SaveTypes, LabelPositions, AlignmentPositions), which no
// registry serves here in the form the program uses. The bars are really encoded as Code 128 with
// ZXing.Net; the label is drawn under them.
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;

namespace BarcodeLib
{
    /// <summary>
    /// 条码类型。Code128H 与 Code128H_OK 是程序自己的 Code 128 变体，这里都画 Code 128；
    /// Code128H_OK（带OK的条码）在标签文字后加 OK 标记。
    /// </summary>
    public enum TYPE
    {
        CODE128,
        Code128H,
        Code128H_OK
    }

    public enum SaveTypes
    {
        JPG
    }

    public enum LabelPositions
    {
        BOTTOMCENTER
    }

    public enum AlignmentPositions
    {
        CENTER
    }

    public class Barcode
    {
        private Image encodedImage;

        public Color BackColor { get; set; } = Color.White;
        public Color ForeColor { get; set; } = Color.Black;
        public bool IncludeLabel { get; set; }
        public AlignmentPositions Alignment { get; set; }
        public LabelPositions LabelPosition { get; set; }
        public ImageFormat ImageFormat { get; set; } = ImageFormat.Jpeg;
        public Font LabelFont { get; set; } = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
        public int Height { get; set; } = 150;
        public int Width { get; set; } = 300;

        /// <summary>
        /// 编码为条码图片：图片宽 Width（放不下时取条码所需的最小宽度）、高 Height，条在上居中，标签在下居中。
        /// </summary>
        public Image Encode(TYPE iType, string StringToEncode)
        {
            string label = iType == TYPE.Code128H_OK ? StringToEncode + " OK" : StringToEncode;
            int labelHeight = IncludeLabel ? LabelFont.Height : 0;
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.CODE_128;
            writer.Options = new EncodingOptions { Width = Width, Height = System.Math.Max(1, Height - labelHeight), PureBarcode = true };
            writer.Renderer = new BitmapRenderer { Foreground = ForeColor, Background = BackColor };
            using (Bitmap bars = writer.Write(StringToEncode))
            {
                Bitmap image = new Bitmap(bars.Width, bars.Height + labelHeight);
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(BackColor);
                    g.DrawImage(bars, 0, 0, bars.Width, bars.Height);
                    if (IncludeLabel)
                    {
                        using (Brush brush = new SolidBrush(ForeColor))
                        using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center })
                        {
                            g.DrawString(label, LabelFont, brush, new RectangleF(0, bars.Height, image.Width, labelHeight), format);
                        }
                    }
                }
                encodedImage = image;
            }
            return encodedImage;
        }

        /// <summary>
        /// 最近一次编码的图片数据。
        /// </summary>
        public byte[] GetImageData(SaveTypes savetype)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                // The savetype argument is not read, and the data is always JPEG. With JPG, the
                // only type this stub defines, that matches BarcodeLib.
                encodedImage.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }
    }
}
