/*
 * Lets the user pick an Excel file of serial numbers and enter one 13-digit 69 code for every
 * label, then hands both back to whoever opened the form as a dialog. On load the code field is
 * filled from the saved settings. OK checks that the file exists and that the code passes the
 * EAN-13 check digit test, then stores the file path in excelFileName and saves the trimmed code
 * to settings. Only after that does it set DialogResult to OK, so a caller that sees OK can rely
 * on both values being valid.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PrintBarcode
{
    /// <summary>
    /// 69码标签打印：选择序列号Excel文件并设置69码
    /// </summary>
    public partial class Barcode69PrintForm : Form
    {
        /// <summary>
        /// 选中的Excel文件路径，确定后由调用方读取
        /// </summary>
        public string excelFileName;

        public Barcode69PrintForm()
        {
            InitializeComponent();
        }

        private void Barcode69PrintForm_Load(object sender, EventArgs e)
        {
            txtGNITBar.Text = Properties.Settings.Default.GNITBar;
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dia = new OpenFileDialog();
            dia.Filter = "Excel文件|*.xls;*.xlsx|全部文件|*.*";
            dia.Title = "请选择Excel数据文件";
            if (dia.ShowDialog() == DialogResult.OK)
            {
                txtExcelFile.Text = dia.FileName;
            }
        }

        /// <summary>
        /// GNITBar is printed as an EAN-13 barcode on every label, so it must be 13 digits whose
        /// last digit is the check digit.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The file is checked again here, so a path picked earlier but deleted since is caught
            // before the dialog closes.
            if (string.IsNullOrEmpty(txtExcelFile.Text) || !File.Exists(txtExcelFile.Text))
            {
                MessageBox.Show("请选择Excel数据文件!");
                return;
            }
            string gnitBar = txtGNITBar.Text.Trim();
            if (!IsEan13(gnitBar))
            {
                MessageBox.Show("请输入13位数字的69码(末位为校验位)!");
                return;
            }
            // excelFileName is set only after both checks pass, so it stays null on every path
            // that returns early.
            excelFileName = txtExcelFile.Text;
            //保存参数
            Properties.Settings.Default.GNITBar = gnitBar;
            Properties.Settings.Default.Save();

            this.DialogResult = DialogResult.OK;
        }

        private static bool IsEan13(string code)
        {
            if (code.Length != 13)
            {
                return false;
            }
            int sum = 0;
            for (int i = 0; i < 13; i++)
            {
                if (code[i] < '0' || code[i] > '9')
                {
                    return false;
                }
                if (i < 12)
                {
                    // Digits at even indexes are weighted 1 and digits at odd indexes are weighted
                    // 3. For 1234567890128 the first twelve digits give 1+6+3+12+5+18+7+24+9+0+1+6
                    // = 92.
                    sum += (code[i] - '0') * (i % 2 == 0 ? 1 : 3);
                }
            }
            // With sum 92, (10 - 2) % 10 = 8, which matches the last digit. The outer % 10 turns a
            // sum ending in 0 into check digit 0 instead of 10.
            return (10 - sum % 10) % 10 == code[12] - '0';
        }
    }
}
