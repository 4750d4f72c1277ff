/*
 * Edits and saves the settings for printing local running-number labels: label count, barcode
 * prefix, starting running number, serial digit count and the two printed titles. Load fills the
 * boxes from Properties.Settings.Default. OK checks the three numbers, writes every value back to
 * those same settings, saves them, and closes with DialogResult.OK. The caller therefore reads the
 * results from the settings, not from the form.
 */
using System;
using System.Windows.Forms;

namespace PrintBarcode
{
    /// <summary>
    /// 标签打印参数(客户2437：本地流水号)
    /// </summary>
    public partial class PrintNumberForm2437 : Form
    {
        /// <summary>
        /// 产品型号ID 
        /// </summary>
        public string productModelId;

        public PrintNumberForm2437()
        {
            InitializeComponent();
        }

        private void PrintNumberForm2437_Load(object sender, EventArgs e)
        {
            tbNumber.Text = Properties.Settings.Default.PrintBarcodeNumber.ToString();
            txtBarPre.Text = Properties.Settings.Default.BarPre;
            txtRunningNumber.Text = Properties.Settings.Default.RunningNumber.ToString();
            txtSerialNumberLen.Text = Properties.Settings.Default.SerialNumberLen.ToString();
            txtProductNameTitle.Text = Properties.Settings.Default.ProductNameTitle;
            txtIDTitle.Text = Properties.Settings.Default.IDTitle;
        }

        /// <summary>
        /// The caller builds the serials from these settings after OK (prefix plus the running
        /// number padded to the length), so all of them are checked and saved here.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int number = 0;
            // The count must be 1 to 10000 inclusive; for example "0", "10001" or "abc" shows the
            // message, saves nothing and leaves the dialog open.
            if (!int.TryParse(tbNumber.Text, out number) || number <= 0 || number > 10000)
            {
                MessageBox.Show("请输入大于0小于10,000的标签数量!");
                return;
            }
            int runningNumber = 0;
            // There is only a lower bound, and the value is not compared with the digit count
            // entered below.
            if (!int.TryParse(txtRunningNumber.Text, out runningNumber) || runningNumber <= 0)
            {
                MessageBox.Show("请输入大于0的起始流水号!");
                return;
            }
            int serialLen = 0;
            if (!int.TryParse(txtSerialNumberLen.Text, out serialLen) || serialLen <= 0)
            {
                MessageBox.Show("请输入大于0的流水号位数!");
                return;
            }
            //保存参数
            Properties.Settings.Default.PrintBarcodeNumber = number;
            // Only the prefix is trimmed, and an empty prefix is accepted; the two titles are
            // stored exactly as typed.
            Properties.Settings.Default.BarPre = txtBarPre.Text.Trim();
            Properties.Settings.Default.RunningNumber = runningNumber;
            Properties.Settings.Default.SerialNumberLen = serialLen;
            Properties.Settings.Default.ProductNameTitle = txtProductNameTitle.Text;
            Properties.Settings.Default.IDTitle = txtIDTitle.Text;
            Properties.Settings.Default.Save();

            // Setting DialogResult closes the modally shown dialog; every failed check returns
            // before this line, so the form stays open.
            this.DialogResult = DialogResult.OK;
        }
    }
}
