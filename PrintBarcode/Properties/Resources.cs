namespace PrintBarcode.Properties
{
    /// <summary>
    /// Toolbar images of ProductModelForm. The original art is missing, so each is a blank
    /// placeholder image of the size the buttons use.
    /// </summary>
    internal static class Resources
    {
        internal static System.Drawing.Bitmap printer_16x16
        {
            get { return Blank(16, 16); }
        }

        internal static System.Drawing.Bitmap export_excel
        {
            get { return Blank(16, 16); }
        }

        internal static System.Drawing.Bitmap mail_42
        {
            get { return Blank(16, 16); }
        }

        private static System.Drawing.Bitmap Blank(int width, int height)
        {
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(width, height);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
            {
                g.Clear(System.Drawing.Color.Transparent);
            }
            return bmp;
        }
    }
}
