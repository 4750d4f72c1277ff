/*
 * A modal dialog in which the user picks an Excel file whose path is handed back to the caller.
 * Choosing a file only fills the read-only box; OK checks that the file exists, stores it in
 * excelFileName and closes with DialogResult.OK, while Cancel closes with Cancel and leaves the
 * field unset.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PrintBarcode
{
    /// <summary>
    /// 选择导入条码的Excel文件
    /// </summary>
    public partial class ImportBarcodePrintForm : Form
    {
        /// <summary>
        /// 选中的Excel文件路径，确定后由调用方读取
        /// </summary>
        public string excelFileName;

        public ImportBarcodePrintForm()
        {
            InitializeComponent();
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

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Existence is checked at OK time because the file may have been moved or deleted
            // after it was chosen.
            if (string.IsNullOrEmpty(txtExcelFile.Text) || !File.Exists(txtExcelFile.Text))
            {
                MessageBox.Show("请选择Excel数据文件!");
                return;
            }
            excelFileName = txtExcelFile.Text;

            // Setting DialogResult on a modal form closes it, so the caller reads excelFileName
            // only after OK.
            this.DialogResult = DialogResult.OK;
        }
    }
}
