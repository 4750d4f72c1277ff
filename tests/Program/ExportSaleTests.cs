/*
 * Drives the export dialogs, the sales order window, the main menu and a user without rights from
 * end to end. Each test signs in, opens a form and clicks its handlers by name. It then checks the
 * saved Excel sheet, the grids, the report's data rows or the messages shown. The export dialogs
 * are driven from a callback registered with On, which uses BeginInvoke to queue the query, export
 * and close steps. Every test sets the signed-in user first, so none of them depends on the order
 * the tests run in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using PrintBarcode;
using PrintBarcode.Models;
using PrintBarcode.Tools;
using Xunit;

namespace Tests.Program
{
    /// <summary>
    /// Jobs 10, 11 and 17: the barcode and pack-barcode exports to Excel, the sales orders; the main
    /// window's menu; what a user without rights is shown.
    /// </summary>
    public class ExportSaleTests
    {
        /// <summary>
        /// Each call makes its own folder under the temp path, named with a fresh GUID, so repeated
        /// runs never share a file; ReadRows deletes the whole folder afterwards. The name has no
        /// extension, and the tests read path + ".xls".
        /// </summary>
        static string TempXls(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "pb-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>The data rows of the saved sheet (from row 3), as texts of columns 1-6; the temp folder is removed.</summary>
        static List<string[]> ReadRows(string path)
        {
            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                    // LastRowNum is zero-based and rows 0 and 1 are skipped. So a sheet whose last
                    // row is index 7 gives Range(2, 6), which is rows 2 to 7. Math.Max keeps the
                    // count at 0 for a sheet that has only those two rows. Missing rows are
                    // dropped, and each remaining row becomes six texts, with an empty cell read
                    // as an empty string.
                    return Enumerable.Range(2, Math.Max(0, sheet.LastRowNum - 1)).Select(sheet.GetRow).Where(r => r != null)
                        .Select(r => Enumerable.Range(0, 6).Select(c => r.GetCell(c) == null ? "" : r.GetCell(c).ToString()).ToArray()).ToList();
                }
            }
            finally
            {
                // Runs even when opening or reading the file fails, so a failing test still
                // removes its temp folder.
                Directory.Delete(Path.GetDirectoryName(path), true);
            }
        }

        [Fact]
        public void ExportBarcodesSavesTheIssuedCodesWithTheirLinks()
        {
            Harness.SignIn("admin");
            // Issues codes for model 101 through the service before the export runs. Column 0 of
            // each returned row holds a code, and every one of them must then appear in the sheet.
            List<string> issued = new VALSAREXWebService().PrintProductModel2HasMan(101, 3, true, 0, "admin", "13800000001")
                .dataset.Tables[0].Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToList();
            string path = TempXls("codes");
            // BeginInvoke queues the steps so they run after the dialog has come up rather than
            // inside its construction. Closing the dialog at the end lets the export click return.
            Ui ui = new Ui().OnFile(path).On<ExportBarcodeForm>(f => f.BeginInvoke(new Action(() =>
            {
                // A range from yesterday to today covers the codes issued just above.
                Harness.Field<DateTimePicker>(f, "dtpStart").Value = DateTime.Today.AddDays(-1);
                Harness.Field<DateTimePicker>(f, "dtpEnd").Value = DateTime.Today;
                Harness.Click(f, "btnTotalQuery_Click");
                Harness.Click(f, "btnExport_Click");
                f.Close();
            })));
            using (ProductModelForm form = Harness.Open(new ProductModelForm()))
            {
                Harness.WithProgramFolder("ExcelTemplate", () => ui.Run(() => Harness.Click(form, "btnExportBarcode_Click")));
            }

            // Exactly one message is allowed, so any extra error message alongside the success
            // text fails the test.
            Assert.Equal(new[] { "导出EXCEL文件成功!" }, ui.Messages);
            List<string[]> rows = ReadRows(path + ".xls");
            foreach (string code in issued)
            {
                // Single fails on a missing or duplicated code, so each issued code must appear in
                // column 2 exactly once. Column 4 must be today's date as yyyy-MM-dd, and column 5
                // a product link ending in that code.
                string[] row = rows.Single(r => r[2] == code);
                Assert.Equal(new[] { "KF-35GW", "空调", DateTime.Today.ToString("yyyy-MM-dd") }, new[] { row[0], row[1], row[4] });
                Assert.EndsWith("/App/Product.aspx?Barcode=" + code, row[5]);
            }
        }

        [Fact]
        public void ExportPackBarcodesSavesThePacksOfAnInnerPackPrint()
        {
            Harness.SignIn("admin");
            // The expected pack numbers are derived here. Column 9 of each printed row is cut at
            // its first dash and prefixed with today's MMdd. A value such as 0007-2 becomes
            // MMdd-0007, and Distinct folds the sub-labels of one pack into one number.
            List<string> packNumbers = new VALSAREXWebService().PrintPackInnerBarcodeHasMan(101, 4, 1, 2, "admin", "13800000001")
                .dataset.Tables[0].Rows.Cast<System.Data.DataRow>()
                .Select(r => DateTime.Today.ToString("MMdd") + "-" + r[9].ToString().Split('-')[0]).Distinct().ToList();
            // Two distinct packs are required so that the loop below checks more than one row.
            Assert.Equal(2, packNumbers.Count);
            string path = TempXls("packs");
            Ui ui = new Ui().OnFile(path).On<ExportPackBarcodeForm>(f => f.BeginInvoke(new Action(() =>
            {
                Harness.Click(f, "btnTotalQuery_Click");
                Harness.Click(f, "btnExport_Click");
                f.Close();
            })));
            using (ProductModelForm form = Harness.Open(new ProductModelForm()))
            {
                Harness.WithProgramFolder("ExcelTemplate", () => ui.Run(() => Harness.Click(form, "btnExportPackBarcode_Click")));
            }

            Assert.Equal(new[] { "导出EXCEL文件成功!" }, ui.Messages);
            List<string[]> rows = ReadRows(path + ".xls");
            foreach (string number in packNumbers)
            {
                // Column 4 is the pack number and column 3 the per-pack count of 2. The link in
                // column 5 embeds column 2's value, the model id, the model name, the category and
                // the count, separated by bars.
                string[] row = rows.Single(r => r[4] == number);
                Assert.Equal(new[] { "KF-35GW", "空调", "2" }, new[] { row[0], row[1], row[3] });
                Assert.EndsWith(string.Format("/App/Package.aspx?Data={0}|101|KF-35GW|空调|2", row[2]), row[5]);
            }
        }

        [Fact]
        public void SaleOrderShowsItsLinesPrintsItsCodesAndListsThem()
        {
            Harness.SignIn("admin");
            using (SaleMForm form = Harness.Open(new SaleMForm()))
            {
                DataGridView orders = Harness.Field<DataGridView>(form, "dgvBasicData");
                int index = Harness.Select(orders, "Number", "XS20240001");
                // OnCellClick is not public, so it is invoked by reflection to raise the cell
                // click on column 1 of the selected order. The form answers that click by filling
                // the detail grid.
                typeof(DataGridView).GetMethod("OnCellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(orders, new object[] { new DataGridViewCellEventArgs(1, index) });
                DataGridView lines = Harness.Field<DataGridView>(form, "dgvDetailedData");
                // The order has two lines of 3 and 2 units, five in all, which matches the five
                // codes checked below.
                Assert.Equal(new[] { "KF-35GW:3", "XQB80-1:2" }, lines.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ProductModelName"].Value + ":" + r.Cells["Total"].Value));

                Ui ui = new Ui();
                ui.Run(() =>
                {
                    // Both clicks happen in one ui.Run, so the single message and the single
                    // report checked below come from this pair of clicks.
                    Harness.Click(form, "toolPrint_Click");
                    Harness.Click(form, "btnBarcode_Click");
                });

                // The one message lists the issued codes, one per line; five codes match the
                // order's 3 + 2 units.
                string[] codes = ui.Messages.Single().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                Assert.Equal(5, codes.Length);
                CrystalDecisions.CrystalReports.Engine.ReportDocument report = ui.Reports.Single();
                Assert.EndsWith("BarcodeReportHaizhu.rpt", report.FileName);
                List<PrintBarcodeRow> rows = (List<PrintBarcodeRow>)report.DataSource;
                Assert.Equal(3, rows.Count);
                // With two codes a row, five codes fill three rows and leave the last row's second
                // slot empty. The null is dropped, then the codes are compared in order with the
                // message.
                Assert.Equal(codes, rows.SelectMany(r => new[] { r.ID1, r.ID2 }).Where(c => c != null));
                Assert.Null(rows[2].Img2);
                // The QR images of this report link to the ProductHaizhu page, not the Product
                // page used by the exports.
                Assert.EndsWith("/App/ProductHaizhu.aspx?Barcode=" + rows[2].ID1, Harness.Decode(rows[2].Img1));
                Assert.EndsWith("/App/ProductHaizhu.aspx?Barcode=" + rows[0].ID2, Harness.Decode(rows[0].Img2));
            }
        }

        [Fact]
        public void MainWindowMenuOpensTheModelListAndTheSaleOrders()
        {
            Harness.SignIn("admin");
            using (MainForm main = Harness.Open(new MainForm()))
            {
                Harness.Click(main, "menuProductModel_Click");
                Harness.Click(main, "menuSaleM_Click");
                // Both menu items are clicked before DoEvents runs, and each form must then be
                // owned by the main window exactly once.
                Application.DoEvents();
                ProductModelForm models = main.OwnedForms.OfType<ProductModelForm>().Single();
                // The signed-in admin sees more than one model row and the Excel print button; the
                // sales grid holds two orders.
                Assert.True(Harness.Field<DataGridView>(models, "dgvBasicData").Rows.Count > 1);
                Assert.True(Harness.Field<ToolStripItem>(models, "btnPrintFromExcel").Available);
                SaleMForm sales = main.OwnedForms.OfType<SaleMForm>().Single();
                Assert.Equal(2, Harness.Field<DataGridView>(sales, "dgvBasicData").Rows.Count);
            }
        }

        [Fact]
        public void UserWithoutRightsIsRefusedWhereTheProgramSaysSo()
        {
            Harness.SignIn("noright");
            Ui ui = new Ui();
            // Every form is opened inside this one ui.Run, so the messages from all of them are
            // checked in order at the end.
            ui.Run(() =>
            {
                using (ProductModelForm form = Harness.Open(new ProductModelForm()))
                {
                    // Without rights the model list stays empty, and the Excel print and import
                    // buttons are hidden.
                    Assert.Equal(0, Harness.Field<DataGridView>(form, "dgvBasicData").Rows.Count);
                    Assert.False(Harness.Field<ToolStripItem>(form, "btnPrintFromExcel").Available);
                    Assert.False(Harness.Field<ToolStripItem>(form, "btnProductModelImport").Available);
                }
                using (PrintNumberForm form = Harness.Open(new PrintNumberForm()))
                {
                    foreach (string name in new[] { "rbBarcodeType1", "rbPackInnerLabel", "rbPackLabel2" })
                    {
                        RadioButton option = Harness.Field<RadioButton>(form, name);
                        Assert.False(option.Enabled);
                        // Each refused label option is disabled, and its text ends with the same
                        // suffix.
                        Assert.EndsWith("(没有权限)", option.Text);
                    }
                }
                using (ExportBarcodeForm form = Harness.Open(new ExportBarcodeForm()))
                {
                    // Exporting with nothing loaded gives two messages: the load failure, then the
                    // nothing-to-export message.
                    Harness.Click(form, "btnExport_Click");
                }
                // Opening the form alone is enough: its load failure gives the fourth message.
                using (ExportPackBarcodeForm form = Harness.Open(new ExportPackBarcodeForm()))
                {
                }
                using (SaleMForm form = Harness.Open(new SaleMForm()))
                {
                    Harness.Select(Harness.Field<DataGridView>(form, "dgvBasicData"), "Number", "XS20240001");
                    // Printing an order that has no sale lines gives the last message.
                    Harness.Click(form, "toolPrint_Click");
                }
            });
            // Five messages in this order, one for each step above; no report may be opened at
            // all.
            Assert.Equal(new[]
            {
                "获取数据失败！可能没有二维码打印权限",
                "获取数据失败！可能没有权限", "没有需要导出的数据!",
                "获取数据失败！可能没有权限",
                "销售单号没有销售记录，没有条码可打印！",
            }, ui.Messages);
            Assert.Empty(ui.Reports);
        }
    }
}
