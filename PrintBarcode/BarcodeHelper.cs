/*
 * Builds barcode and QR code images for printing and returns them as JPEG bytes or as a bitmap.
 * Linear barcodes come from BarcodeLib with a centered text label below the bars. QR codes come
 * from QRCodeEncoder at scale 2, and a logo may be copied pixel by pixel onto the center of the
 * code. The logo step reads the PrintLogo and logoPath fields, so setLogoPath must be called
 * before generating for a custom logo to take effect. Every byte array is produced through
 * ImageToBytes, which saves a copy of the image into memory.
 */
using System;
using System.Text;
using BarcodeLib;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MISLib;
using ThoughtWorks.QRCode.Codec;

namespace PrintBarcode
{
    /// <summary>
    /// 条码操作类
    /// </summary>
    class BarcodeHelper
    {
        /// <summary>
        /// When true, the QR methods try to overlay a logo; if the chosen logo file does not exist,
        /// the code is returned without one.
        /// </summary>
        protected bool PrintLogo = true;  //默认打印LOGO符号

        /// <summary>
        /// An empty value selects Images\qrcode\logo25.png under the application startup folder.
        /// </summary>
        private string logoPath = "";  //LOGO图片路径，为空时使用默认图片
        /// <summary>
        /// 设置LOGO图片地址
        /// </summary>
        /// <param name="path"></param>
        public void setLogoPath(string path)
        {
            // Only read on later QR generation, so it affects codes made after this call.
            logoPath = path;
        }
        public byte[] GetBarcode(string barcode)
        {
            // Defaults to type 0, a plain CODE128 barcode.
            return GetBarcode(barcode, 0);
        }



        /// <summary>
        /// Any barType other than 0, not only 1, selects the Code128H_OK symbology.
        /// </summary>
        public byte[] GetBarcode(string barcode, int barType)
        {
            /*
             *  barType  0：普通条码  1：带OK的条码
             */
            Barcode r = new Barcode();

            r.BackColor = Color.White;
            r.ForeColor = Color.Black;
            r.IncludeLabel = true;
            r.Alignment = BarcodeLib.AlignmentPositions.CENTER;
            r.LabelPosition = LabelPositions.BOTTOMCENTER;
            r.ImageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
            using Font f = new Font("verdana", 10.0F);
            r.LabelFont = f;
            // Fixed 148 x 60 pixel output; use GenBarcodeImg when the printer needs another size.
            r.Height = 60;
            r.Width = 148;

            if (barType == 0)
            {
                r.Encode(TYPE.CODE128, barcode);
            }
            else
            {
                r.Encode(TYPE.Code128H_OK, barcode);
            }
            // Encode has already rendered the image, and GetImageData returns it as JPEG bytes.
            return r.GetImageData(SaveTypes.JPG);
        }


        /// <summary>
        /// 根据专门的格式转化条码字符串。
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ProductModelID"></param>
        /// <param name="haizhu"></param>
        /// <param name="SecurityCode"></param>
        /// <returns></returns>
        public string GetQRCodeString(string id, string ProductModelID, bool haizhu, bool SecurityCode)
        {
             // Read on every call, so a change to the config file is seen by a newly started
             // process.
             string website= System.Configuration.ConfigurationManager.AppSettings["BELRINORWebSite"];
             // haizhu takes precedence over SecurityCode, and with neither set the plain product
             // page is used. If the BELRINORWebSite setting is missing, the base is empty and the
             // link starts with "/App/".
             if (haizhu)
             {
                 return string.Format("{0}/App/ProductHaizhu.aspx?Barcode={1}", website, id);
             }
             if (SecurityCode)
             {
                 return string.Format("{0}/App/Verify.aspx?Barcode={1}", website, id);                 
             }
             return string.Format("{0}/App/Product.aspx?Barcode={1}", website, id);
        }

        /// <summary>
        /// Returns null when code is null or empty, because GenQRCodeImg2 returns null and
        /// ImageToBytes passes null through.
        /// </summary>
        public byte[] GenQRCodeImg(string code)
        {
            // When IsUniCode flags the text, it is encoded as UTF-8, otherwise as ASCII. Both paths
            // use version 6 in byte mode.
            if (ThoughtWorks.QRCode.Codec.Util.QRCodeUtility.IsUniCode(code))
            {
                return GenQRCodeImg(code, System.Text.Encoding.UTF8, 6, QRCodeEncoder.ENCODE_MODE.BYTE);
            }
            else
            {
                return GenQRCodeImg(code, System.Text.Encoding.ASCII, 6, QRCodeEncoder.ENCODE_MODE.BYTE);
            }
        }
        /// <summary>
        /// Same encoding choice as GenQRCodeImg, but the caller receives the bitmap and must
        /// dispose it.
        /// </summary>
        public System.Drawing.Bitmap GenQRCodeImg2(string code)
        {
            if (ThoughtWorks.QRCode.Codec.Util.QRCodeUtility.IsUniCode(code))
            {
                return GenQRCodeImg2(code, System.Text.Encoding.UTF8, 6, QRCodeEncoder.ENCODE_MODE.BYTE);
            }
            else
            {
                return GenQRCodeImg2(code, System.Text.Encoding.ASCII, 6, QRCodeEncoder.ENCODE_MODE.BYTE);
            }
        }
        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public byte[] GenQRCodeImgPackage(string code, System.Text.Encoding encoding, int QRCodeVersion, QRCodeEncoder.ENCODE_MODE codeEncoder)
        {
            // Null or empty text yields null rather than an exception.
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }
            QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
            qrCodeEncoder.QRCodeEncodeMode = codeEncoder;
            try
            {
                // Scale 2 draws each module as 2 x 2 pixels; if setting it throws, the method
                // gives up and returns null.
                qrCodeEncoder.QRCodeScale = 2;
            }
            catch (Exception)
            {
                return null;
            }
            try
            {
                // A version the encoder rejects is ignored, and the encoder keeps its own default
                // version.
                qrCodeEncoder.QRCodeVersion = QRCodeVersion;
            }
            catch (Exception)
            {
            }
            // Level H keeps the most redundancy of the QR error-correction levels, which helps the
            // code still scan with a logo covering its center; GenQRCodeImg2 uses M instead.
            qrCodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.H;
            using System.Drawing.Bitmap image = qrCodeEncoder.Encode(code, encoding);
            if (PrintLogo)  //增加LOGO
            {
                // The default logo is looked up under the startup folder, and a non-empty logoPath
                // overrides it.
                string logoFile = Application.StartupPath + @"\Images\qrcode\logo25.png";
                if (!string.IsNullOrEmpty(logoPath))
                {
                    logoFile = logoPath;
                }
                if (File.Exists(logoFile))
                {
                    using System.Drawing.Bitmap bit = new System.Drawing.Bitmap(logoFile);
                    // Centering offset: a 30-pixel logo on a 90-pixel code gives (90 - 30) / 2 =
                    // 30, so the logo covers pixels 30 to 59.
                    int left = (image.Width - bit.Width) / 2;
                    int top = (image.Width - bit.Width) / 2;
                    for (int x = 0; x < bit.Width; x++)
                    {
                        for (int y = 0; y < bit.Height; y++)
                        {
                            // SetPixel copies each logo pixel, alpha included, onto the code,
                            // replacing the code pixel at that position.
                            image.SetPixel(left + x, top + y, bit.GetPixel(x, y));
                        }
                    }
                }
            }
            // The bitmap is still alive here; the using declaration disposes it after ImageToBytes
            // has made its copy.
            return ImageToBytes(image, System.Drawing.Imaging.ImageFormat.Jpeg);
        }

        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public System.Drawing.Bitmap GenQRCodeImg2(string code, System.Text.Encoding encoding, int QRCodeVersion, QRCodeEncoder.ENCODE_MODE codeEncoder)
        {
            // Null or empty text returns null, which callers such as GenQRCodeImg must expect.
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }
            QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
            qrCodeEncoder.QRCodeEncodeMode = codeEncoder;
            try
            {
                qrCodeEncoder.QRCodeScale = 2;
            }
            catch (Exception)
            {
                return null;
            }
            try
            {
                qrCodeEncoder.QRCodeVersion = QRCodeVersion;
            }
            catch (Exception)
            {
            }
            qrCodeEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
            // Not disposed here, because ownership of the bitmap passes to the caller.
            System.Drawing.Bitmap image = qrCodeEncoder.Encode(code, encoding);
            if (PrintLogo)  //增加LOGO
            {
                string logoFile = Application.StartupPath + @"\Images\qrcode\logo25.png";
                if (!string.IsNullOrEmpty(logoPath))
                {
                    logoFile = logoPath;
                }
                // When the logged-in customer value is 783, xxlogo.png replaces both the default
                // logo and any logoPath.
                if (Config.LoginUser.Customer.Value == 783)
                {
                    logoFile = Application.StartupPath + @"\Images\qrcode\xxlogo.png";
                }
                if (File.Exists(logoFile))
                {
                    using System.Drawing.Bitmap bit = new System.Drawing.Bitmap(logoFile);
                    int left = (image.Width - bit.Width) / 2;
                    int top = (image.Width - bit.Width) / 2;
                    for (int x = 0; x < bit.Width; x++)
                    {
                        for (int y = 0; y < bit.Height; y++)
                        {
                            image.SetPixel(left + x, top + y, bit.GetPixel(x, y));
                        }
                    }
                }
            }
            // The returned bitmap must be disposed by the caller.
            return image;
        }
        /// <summary>
        /// 生成二维码
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public byte[] GenQRCodeImg(string code, System.Text.Encoding encoding, int QRCodeVersion, QRCodeEncoder.ENCODE_MODE codeEncoder)
        {
            using System.Drawing.Bitmap image = GenQRCodeImg2(code, encoding, QRCodeVersion, codeEncoder);
            // Disposing a null bitmap is allowed, so an empty code simply yields null bytes.
            return ImageToBytes(image, System.Drawing.Imaging.ImageFormat.Jpeg);
        }

        /// <summary>
        /// 生成指定大小的标准条码，用于打印机
        /// </summary>
        /// <param name="code"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public byte[] GenBarcodeImg(string code, int width, int height)
        {
            // Null or empty code returns null before any BarcodeLib object is built.
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }
            // Code128H is always used here, unlike GetBarcode, which switches symbology by
            // barType.
            BarcodeLib.TYPE codeType = BarcodeLib.TYPE.Code128H;
            BarcodeLib.Barcode barcode = new BarcodeLib.Barcode();
            using Font f = new Font("verdana", 10.0F);
            barcode.BackColor = Color.White;
            barcode.ForeColor = Color.Black;
            barcode.IncludeLabel = true;
            barcode.Alignment = BarcodeLib.AlignmentPositions.CENTER;
            barcode.LabelPosition = LabelPositions.BOTTOMCENTER;
            barcode.ImageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
            barcode.LabelFont = f;
            barcode.Height = height;
            barcode.Width = width;
            using System.Drawing.Image image = barcode.Encode(codeType, code);
            return ImageToBytes(image, System.Drawing.Imaging.ImageFormat.Jpeg);
        }

        /// <summary>
        /// Static and free of instance state, so other classes can convert any Image to bytes with
        /// it; a null image yields null.
        /// </summary>
        public static byte[] ImageToBytes(System.Drawing.Image Image, System.Drawing.Imaging.ImageFormat imageFormat)
        {
            if (Image == null)
            {
                return null;
            }
            byte[] data = null;
            using (MemoryStream oMemoryStream = new MemoryStream())
            {
                //建立副本
                using (System.Drawing.Bitmap oBitmap = new System.Drawing.Bitmap(Image))
                {
                    // Saving from a new Bitmap copy rather than the source image keeps the source
                    // untouched and lets GDI+ re-encode it into the requested format.
                    oBitmap.Save(oMemoryStream, imageFormat);
                    // The stream must be rewound after Save, otherwise Read would start at the end
                    // and copy nothing.
                    oMemoryStream.Position = 0;
                    data = new byte[oMemoryStream.Length];
                    oMemoryStream.Read(data, 0, Convert.ToInt32(oMemoryStream.Length));
                    oMemoryStream.Flush();
                }
            }
            return data;
        }
    }
}
