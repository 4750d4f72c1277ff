using System;
using System.Windows.Forms;

namespace PrintBarcode
{
    /// <summary>
    /// Shows one page of the web site in a browser.
    /// </summary>
    public partial class WebForm : Form
    {
        /// <summary>
        /// The page to open; set before the form is shown.
        /// </summary>
        public string url;

        public WebForm()
        {
            InitializeComponent();
        }

        private void WebForm_Load(object sender, EventArgs e)
        {
            webBrowser1.Navigate(url);
        }
    }
}
