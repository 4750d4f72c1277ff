/*
 * Loads the barcodes printed in a chosen production-date range from the service into a grid, and
 * writes that grid to an Excel file built from a template. Opening the form and pressing the query
 * button both run LoadData, which replaces the grid's data source and then renames and sizes its
 * columns. The export button reads the grid row by row, so it always exports what the last
 * successful query left on screen. Each exported row also gets a product link built from the
 * BELRINORWebSite app setting and the row's barcode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PrintBarcode.Tools;
using QUADADEX.Utility.OfficeExcel;

namespace PrintBarcode
{
    /// <summary>
    /// 导出条码：按生产日期查询本客户打印过的条码，导出到Excel
    /// </summary>
    public partial class ExportBarcodeForm : Form
    {
        /// <summary>
        /// Created with the form and reused by every LoadData call, so one service object serves
        /// all queries of this window.
        /// </summary>
        BrisaVel.Service ss = new VALSAREXWebService();
        public ExportBarcodeForm()
        {
            InitializeComponent();
        }

        private void btnTotalQuery_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // An empty grid is stopped here, so no file dialog opens and no file is written.
            if (dgData.RowCount == 0)
            {
                MessageBox.Show("没有需要导出的数据!");
                return;
            }
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "导出1997-2003版本Excel(*.xls)|*.xls";
            saveFile.FileName = "条码二维码数据";
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                outPutExcel(saveFile.FileName);
            }
        }

        private void outPutExcel(string saveFilepath)
        {
            this.Cursor = Cursors.WaitCursor;

            // The template is looked up under the application's start folder, while the path the
            // user chose goes separately into OutputFilePath, so the template path and the output
            // path stay distinct.
            string exportFilename = Application.StartupPath + "//ExcelTemplate//BarcodeTemplate.xls";

            ExcelHelper helper = new ExcelHelper(exportFilename);
            helper.OutputFilePath = saveFilepath;

            // Data starts on row 3 of the template, below its title and header rows.
            // Columns 1 to 6 follow the template's column order.
            int row = 3;
            // Read once before the loop; if the key is missing, AppSettings gives null and
            // string.Format renders it as empty, so every link would begin with
            // "/App/Product.aspx".
            string website = System.Configuration.ConfigurationManager.AppSettings["BELRINORWebSite"];
            for (int i = 0; i < dgData.RowCount; i++)
            {
                int column = 1;
                // Kept in a local because it fills both the barcode column and the query string of
                // the link column.
                string barcode = dgData["Barcode", i].Value.ToString().Trim();
                object productionDate = dgData["ProductionDate", i].Value;
                helper.SetCells(row, column++, dgData["ProductModelName", i].Value.ToString().Trim());
                helper.SetCells(row, column++, dgData["ProductCategoryName", i].Value.ToString().Trim());
                helper.SetCells(row, column++, barcode);
                helper.SetCells(row, column++, dgData["SerialNumber", i].Value.ToString().Trim());
                // A DateTime is written as yyyy-MM-dd to match the grid's display format, and any
                // other value is written with its own ToString, so the Excel cell holds text
                // either way.
                helper.SetCells(row, column++, productionDate is DateTime ? ((DateTime)productionDate).ToString("yyyy-MM-dd") : productionDate.ToString());
                // For a setting value W and barcode B the cell becomes
                // "W/App/Product.aspx?Barcode=B".
                helper.SetCells(row, column++, string.Format("{0}/App/Product.aspx?Barcode={1}", website, barcode));
                row++;
            }
            helper.SaveAsFile();
            this.Cursor = Cursors.Default;
            MessageBox.Show("导出EXCEL文件成功!");
        }

        private void ExportBarcodeForm_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Both the form load and the query button end here, so opening the form already shows the
        /// default date range.
        /// </summary>
        private void LoadData()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Whole days: both pickers are cut to their date, and the service takes the end
                // day inclusively.
                DataSet ds = ss.GetBarcodeBySerialNumber(dtpStart.Value.Date, dtpEnd.Value.Date);
                if (ds == null)
                {
                    MessageBox.Show("获取数据失败！可能没有权限");
                    return;
                }
                // Replaces the whole data source, so rows from an earlier query are dropped rather
                // than merged.
                dgData.DataSource = ds.Tables[0];
                // Runs after binding because it looks up the columns that the bound table created;
                // if one of those names is missing, the exception lands in the catch below and is
                // reported as a failed fetch.
                SetdgvBasicDataWidth(dgData);
            }
            catch
            {
                MessageBox.Show("获取数据失败");
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 设置基础信息的列宽
        /// </summary>
        /// <param name="dgv"></param>
        public void SetdgvBasicDataWidth(DataGridView dgv)
        {
            dgv.Columns["Barcode"].Width = 150;
            dgv.Columns["Barcode"].HeaderText = "条码";

            dgv.Columns["ProductModelName"].Width = 100;
            dgv.Columns["ProductModelName"].HeaderText = "产品型号";

            dgv.Columns["ProductCategoryName"].Width = 100;
            dgv.Columns["ProductCategoryName"].HeaderText = "产品名称";

            dgv.Columns["SerialNumber"].Width = 100;
            dgv.Columns["SerialNumber"].HeaderText = "流水号";

            dgv.Columns["ProductionDate"].Width = 100;
            dgv.Columns["ProductionDate"].HeaderText = "生产日期";
            // This format changes only what the grid shows; the export formats the date on its
            // own.
            dgv.Columns["ProductionDate"].DefaultCellStyle.Format = "yyyy-MM-dd";

            // The column stays in the bound table but is hidden here and is never written by the
            // export.
            dgv.Columns["CustomerName"].Visible = false;
        }
    }
}
