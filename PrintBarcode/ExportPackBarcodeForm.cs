/*
 * Shows pack barcode records for a chosen date range and exports them to an Excel file. LoadData
 * fetches records from the web service into the grid on form load and on each query click. Export
 * reads the rows back out of that grid, so it writes only what the last query loaded. For each row
 * it also builds a package link from the BELRINORWebSite setting.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using PrintBarcode.BrisaVel;
using PrintBarcode.Tools;
using BarcodeLib;
using QUADADEX.Utility;
using QUADADEX.Utility.OfficeExcel;

namespace PrintBarcode
{
    public partial class ExportPackBarcodeForm : Form
    {
        /// <summary>
        /// One service instance is created per form and reused by every query.
        /// </summary>
        BrisaVel.Service ss = new VALSAREXWebService();
        public ExportPackBarcodeForm()
        {
            InitializeComponent();
        }

        private void btnTotalQuery_Click(object sender, EventArgs e)
        {
            LoadData();
            // Keeps the grid free of a new-row placeholder, so the RowCount checked by export
            // counts only data rows.
            dgData.AllowUserToAddRows = false;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Stops before the save dialog when there is nothing to export.
            if (dgData.RowCount == 0)
            {
                MessageBox.Show("没有需要导出的数据!");
                return;
            }
            SaveFileDialog saveFile = new SaveFileDialog();
            saveFile.Filter = "导出1997-2003版本Excel(*.xls)|*.xls";
            saveFile.FileName = "包条码二维码数据";
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                outPutExcel(saveFile.FileName);
            }
        }

        private void outPutExcel(string saveFilepath)
        {
            this.Cursor = Cursors.WaitCursor;

            // The template must exist under ExcelTemplate in the startup folder; the new file is
            // written to saveFilepath, so the template itself is not changed.
            string exportFilename = Application.StartupPath + "//ExcelTemplate//PackBarcodeTemplate.xls";

            ExcelHelper helper = new ExcelHelper(exportFilename);
            helper.OutputFilePath = saveFilepath;

            // Data starts on sheet row 3, which leaves the rows above it for the template's own
            // header.
            int row = 3;
            string website = System.Configuration.ConfigurationManager.AppSettings["BELRINORWebSite"];
            string model = "";
            string category = "";
            string barcode = "";
            string packCount = "";
            string serialnumber = "";
            string ProductModelIDStr = "";
            for (int i = 0; i < dgData.RowCount; i++)
            {
                int column = 1;
                // A row whose model cell is null is skipped without advancing row, so the written
                // sheet has no blank lines.
                if (dgData["ProductModelName", i].Value != null)
                {
                    model = dgData["ProductModelName", i].Value.ToString().Trim();
                    category = dgData["ProductCategoryName", i].Value.ToString().Trim();
                    barcode = dgData["Barcode", i].Value.ToString().Trim();
                    packCount = dgData["PackCount", i].Value.ToString().Trim();
                    serialnumber = dgData["SerialNumber", i].Value.ToString().Trim();
                    ProductModelIDStr = dgData["ProductModelID", i].Value.ToString().Trim();

                    helper.SetCells(row, column++, model);
                    helper.SetCells(row, column++, category);
                    helper.SetCells(row, column++, barcode);
                    helper.SetCells(row, column++, packCount);
                    helper.SetCells(row, column++, serialnumber);
                    // Joins five fields with '|': for example, barcode B1, model ID 7, model M,
                    // category C and count 10 give website/App/Package.aspx?Data=B1|7|M|C|10.
                    helper.SetCells(row, column++, string.Format("{0}/App/Package.aspx?Data={1}|{2}|{3}|{4}|{5}", website, barcode, ProductModelIDStr, model, category, packCount));
                    row++;
                }
            }
            helper.SaveAsFile();
            this.Cursor = Cursors.Default;
            MessageBox.Show("导出EXCEL文件成功!");
        }
     

        private void ExportPackBarcodeForm_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                string date = dtpStart.Value.ToString("yyyy-MM-dd");
                string dateEnd = dtpEnd.Value.ToString("yyyy-MM-dd");
                if (string.IsNullOrEmpty(date))
                {
                    date = DateTime.Now.ToString("yyyy-MM-dd");
                }
                if (string.IsNullOrEmpty(dateEnd))
                {
                    dateEnd = DateTime.Now.ToString("yyyy-MM-dd");
                }
                // The two empty strings are passed as the last two query arguments; a null result
                // is reported as a possible lack of permission.
                DataSet ds = ss.GetPackBarcodeRecord(date, dateEnd, "", "");
                if (ds == null)
                {
                    MessageBox.Show("获取数据失败！可能没有权限");
                    return;
                }
                dgData.DataSource = ds.Tables[0];
                // Runs inside the try, so if the result is missing a column named below, the
                // exception is caught and reported as a fetch failure.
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
            // Every column named in this method must exist in the data source, otherwise the
            // indexer throws.
            dgv.Columns["Barcode"].Width = 150;
            dgv.Columns["Barcode"].ReadOnly = true;
            dgv.Columns["Barcode"].HeaderText = "包条码";

            dgv.Columns["ProductModelName"].Width = 100;
            dgv.Columns["ProductModelName"].ReadOnly = true;
            dgv.Columns["ProductModelName"].HeaderText = "产品型号";

            dgv.Columns["ProductCategoryName"].Width = 100;
            dgv.Columns["ProductCategoryName"].ReadOnly = true;
            dgv.Columns["ProductCategoryName"].HeaderText = "产品名称";

            dgv.Columns["PackCount"].Width = 100;
            dgv.Columns["PackCount"].ReadOnly = true;
            dgv.Columns["PackCount"].HeaderText = "条码数";

            dgv.Columns["SerialNumber"].Width = 100;
            dgv.Columns["SerialNumber"].ReadOnly = true;
            dgv.Columns["SerialNumber"].HeaderText = "流水号";

            // ProductModelID stays in the data while hidden, because the export reads it for the
            // package link.
            dgv.Columns["ProductModelID"].Visible = false;
            dgv.Columns["CustomerName"].Visible = false;
        }
    }
}
