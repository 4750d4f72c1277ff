using System;
using System.Windows.Forms;

namespace PrintBarcode
{
    /// <summary>
    /// The main window after sign-in: its menu opens the model list (二维码打印) and the sale
    /// orders (销售单).
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Text = string.Format("条码打印 - {0}", Config.LoginUser.UserName);
        }

        private void menuProductModel_Click(object sender, EventArgs e)
        {
            ProductModelForm frm = new ProductModelForm();
            frm.Show(this);
        }

        private void menuSaleM_Click(object sender, EventArgs e)
        {
            SaleMForm frm = new SaleMForm();
            frm.Show(this);
        }
    }
}
