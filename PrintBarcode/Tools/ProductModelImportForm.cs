/*
 * Imports clothing models from an Excel sheet. The user picks a file, and Import reads it through
 * NPOIExcelHelper. For each row with a non-empty 型号, it builds a ProductDressModel, lets the
 * columns table map every recognised header onto its fields, and sends it with
 * AddUpdateDressProductModel. The success count and the per-row failures end up in txtResult and a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using PrintBarcode;
using PrintBarcode.BrisaVel;

namespace Tools
{
    /// <summary>
    /// 导入服装数据：读取服装型号Excel文件，逐行提交到服务
    /// </summary>
    public partial class ProductModelImportForm : Form
    {
        /// <summary>
        /// 列头与服装型号字段的对应关系；只有“型号”列是必需的
        /// </summary>
        private static readonly Dictionary<string, Action<ProductDressModel, string>> columns = new Dictionary<string, Action<ProductDressModel, string>>()
        {
            { "型号", (m, v) => m.productmodel.ProductModelName = v },
            { "品名", (m, v) => m.ProductCategoryName = v },
            { "品牌", (m, v) => m.productmodel.ModelBrand = v },
            { "材质", (m, v) => m.productmodel.Material = v },
            { "零售价", (m, v) => { decimal price; m.productmodel.RetailPrice = decimal.TryParse(v, out price) ? price : (decimal?)null; } },
            { "货号", (m, v) => { m.dressmodel.ProductNumber = v; m.dressmodel.DisplayProductNumber = v != ""; } },
            { "执行标准", (m, v) => m.dressmodel.Std = v },
            { "安全类别", (m, v) => m.dressmodel.SafeType = v },
            { "等级", (m, v) => m.dressmodel.Grade = v },
            { "检验员", (m, v) => m.dressmodel.Checker = v },
            { "成分", (m, v) => m.dressmodel.Element = v },
            { "条码", (m, v) => { m.dressmodel.Barcode = v; m.dressmodel.DisplayBarcode = v != ""; } },
            { "款号条码", (m, v) => { m.dressmodel.Barcode2 = v; m.dressmodel.DisplayBarcode2 = v != ""; } },
            { "价格标题", (m, v) => m.dressmodel.PriceTitle = v },
            { "价格", (m, v) => m.dressmodel.Price = v },
            { "二维码右侧文字", (m, v) => m.dressmodel.QrCodeRightTxt = v },
            { "备注", (m, v) => m.dressmodel.Remark = v },
        };

        public ProductModelImportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The path box is read-only, so the file is picked here; cancelling the dialog keeps any
        /// earlier choice.
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dia = new OpenFileDialog();
            dia.Filter = "Excel文件|*.xls;*.xlsx|全部文件|*.*";
            dia.Title = "请选择服装数据Excel文件";
            if (dia.ShowDialog() == DialogResult.OK)
            {
                txtExcelFile.Text = dia.FileName;
            }
        }

        /// <summary>
        /// The first row holds the column names listed in columns; every later row with a model
        /// name is sent on its own, so one bad row does not stop the others.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtExcelFile.Text))
            {
                MessageBox.Show("请选择服装数据Excel文件!");
                return;
            }
            DataTable dt = new NPOIExcelHelper(txtExcelFile.Text).ExcelToDataTable("", true);
            if (dt == null)
            {
                MessageBox.Show("无法读取Excel文件!");
                return;
            }
            // Every row is looked up by dr["型号"], so a file without that header is rejected before
            // any row is sent.
            if (!dt.Columns.Contains("型号"))
            {
                MessageBox.Show("Excel文件第一行没有“型号”列!");
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            Service ss = new PrintBarcode.Tools.VALSAREXWebService();
            StringBuilder errors = new StringBuilder();
            int imported = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                // Blank model names are skipped without being counted or reported; a DBNull cell
                // turns into an empty string through ToString and is skipped too.
                if (dr["型号"].ToString().Trim() == "")
                {
                    continue;
                }
                // Both parts are created first because the column setters write straight into
                // productmodel and dressmodel.
                ProductDressModel model = new ProductDressModel()
                {
                    productmodel = new ProductModel(),
                    dressmodel = new DressModel()
                };
                // Headers not in columns are ignored. A recognised header with an empty cell still
                // sets its field to an empty string, which turns off the Display flag for 货号, 条码
                // and 款号条码 and makes 零售价 null.
                foreach (DataColumn column in dt.Columns)
                {
                    if (columns.ContainsKey(column.ColumnName))
                    {
                        // For example, a cell " 199.00 " under 零售价 is trimmed and parsed to
                        // 199.00m, while "abc" gives null.
                        columns[column.ColumnName](model, dr[column].ToString().Trim());
                    }
                }
                // Row numbers as Excel shows them: the header is row 1.
                try
                {
                    Result result = ss.AddUpdateDressProductModel(model);
                    if (result == null)
                    {
                        // The loop index counts data rows from zero, so the first data row, i = 0,
                        // is reported as 第2行.
                        errors.AppendLine(string.Format("第{0}行：导入请求失败", i + 2));
                    }
                    else if (result.error != 0)
                    {
                        // A non-zero error code counts as a failure, and the service's message is
                        // shown for that row.
                        errors.AppendLine(string.Format("第{0}行：{1}", i + 2, result.message));
                    }
                    else
                    {
                        imported++;
                    }
                }
                catch (Exception ex)
                {
                    errors.AppendLine(string.Format("第{0}行：{1}", i + 2, ex.Message));
                }
            }
            Cursor.Current = Cursors.Default;
            txtResult.Text = string.Format("成功导入{0}条服装数据。", imported) + Environment.NewLine + errors.ToString();
            // If any row failure was recorded, the message tells the user to look at the error
            // text in txtResult.
            MessageBox.Show(string.Format("成功导入{0}条服装数据{1}", imported, errors.Length > 0 ? "，部分数据导入失败，请查看错误信息!" : "!"));
        }
    }
}
