/*
 * Asks for one barcode and a label count, with the count prefilled from the saved
 * PrintBarcodeNumber setting. OK validates both values, saves the count and closes with
 * DialogResult.OK. Cancel or Escape closes without saving.
 */
using System;
using System.Windows.Forms;

namespace PrintBarcode
{
    /// <summary>
    /// 打印单个条码
    /// </summary>
    public partial class PrintSingleBarcodeForm : Form
    {
        public PrintSingleBarcodeForm()
        {
            InitializeComponent();
        }

        private void PrintSingleBarcodeForm_Load(object sender, EventArgs e)
        {
            tbNumber.Text = Properties.Settings.Default.PrintBarcodeNumber.ToString();
        }

        /// <summary>
        /// The caller reads txtBarcode.Text and the saved PrintBarcodeNumber after OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The trimmed text is written back so the caller sees it; whitespace-only input
            // becomes empty and is rejected below.
            txtBarcode.Text = txtBarcode.Text.Trim();
            if (string.IsNullOrEmpty(txtBarcode.Text))
            {
                MessageBox.Show("请输入条码!");
                return;
            }
            int number = 0;
            // Accepts 1 to 10000 inclusive, as PrintNumberForm does.
            if (!int.TryParse(tbNumber.Text, out number) || number <= 0 || number > 10000)
            {
                MessageBox.Show("请输入大于0小于10,000的标签数量!");
                return;
            }
            //保存参数
            Properties.Settings.Default.PrintBarcodeNumber = number;
            Properties.Settings.Default.Save();

            this.DialogResult = DialogResult.OK;
        }
    }
}
