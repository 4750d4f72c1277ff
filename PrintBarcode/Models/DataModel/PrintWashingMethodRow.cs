using System.IO;
using System.Windows.Forms;

namespace PrintBarCode.Models.DataModel
{
    /// <summary>
    /// One row of the dress report's care-symbol sub-report: two symbols with their texts.
    /// </summary>
    public class PrintWashingMethodRow
    {
        public int DressID1 { get; set; }
        public int WashingMethodID1 { get; set; }
        public string WashingMethodText1 { get; set; }
        public byte[] WashingMethodsImg1 { get; set; }
        public int DressID2 { get; set; }
        public int WashingMethodID2 { get; set; }
        public string WashingMethodText2 { get; set; }
        public byte[] WashingMethodsImg2 { get; set; }

        /// <summary>
        /// The care symbol of WashingMethodID1.
        /// </summary>
        public byte[] GetWashingMethodImg1Bytes()
        {
            return GetWashingMethodImgBytes(WashingMethodID1);
        }

        /// <summary>
        /// The care symbol of WashingMethodID2.
        /// </summary>
        public byte[] GetWashingMethodImg2Bytes()
        {
            return GetWashingMethodImgBytes(WashingMethodID2);
        }

        private static byte[] GetWashingMethodImgBytes(int washingMethodID)
        {
            using (System.Drawing.Image img = LoadWashingMethodImage(washingMethodID))
            {
                return img == null ? null : ToPngBytes(img);
            }
        }

        /// <summary>
        /// The symbol file of one washing method, Images\WashingMethods\{id}.png beside the
        /// program; null when there is no such file.
        /// </summary>
        internal static System.Drawing.Image LoadWashingMethodImage(int washingMethodID)
        {
            string path = Path.Combine(Application.StartupPath, "Images", "WashingMethods", washingMethodID + ".png");
            if (!File.Exists(path))
            {
                return null;
            }
            // Read through a copy so that the file is not kept open.
            using (System.Drawing.Image img = System.Drawing.Image.FromFile(path))
            {
                return new System.Drawing.Bitmap(img);
            }
        }

        internal static byte[] ToPngBytes(System.Drawing.Image img)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }
    }
}
