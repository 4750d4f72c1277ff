/*
 * Drives ProductModelForm's print and import buttons end to end and checks the reports the print
 * step would receive. Each test signs in, opens the form through Harness and sets what the queued
 * dialogs will do: the file a file picker returns and the clicks made once a given dialog shows.
 * It then runs the button's handler inside Ui.Run and reads the captured messages, dialogs and
 * reports. Sheet writes the .xls inputs, Page fixes the label-layout settings, ImportPrint shares
 * the steps of the two Excel code imports, and CodeOf recovers the code from a label's QR image.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using PrintBarcode;
using PrintBarcode.Models;
using PrintBarCode.Models.DataModel;
using Xunit;

namespace Tests.Program
{
    /// <summary>
    /// The jobs started from ProductModelForm's dialog buttons: garment labels (Excel order, one
    /// model), garment data import, copies of one code, codes and boot codes from Excel, 69-code labels.
    /// </summary>
    public class DialogJobTests
    {
        /// <summary>
        /// QR payloads are links that end in the code. CodeOf strips everything up to and including
        /// this text, so "…/App/Product.aspx?Barcode=ABC" yields "ABC".
        /// </summary>
        const string Link = "/App/Product.aspx?Barcode=";

        [Fact]
        public void GarmentLabelsFromAnExcelOrderPrintOneLabelAPieceWithCareSymbols()
        {
            Harness.SignIn("admin");
            // Quantities are ints, so they are written as numeric cells. LYQ-2024 M×2, LYQ-2024
            // L×1 and CS-2025 XL×1 should expand to 4 labels, one per garment.
            string order = Sheet("order.xls", new object[] { "型号", "颜色", "尺码", "数量", "条码", "国标码", "备注", "品名" },
                new object[] { "LYQ-2024", "红色", "M", 2, "", "", "", "连衣裙" }, new object[] { "LYQ-2024", "红色", "L", 1, "", "", "", "连衣裙" },
                new object[] { "CS-2025", "白色", "XL", 1, "", "", "", "衬衫" });
            int gridRows = 0;
            string category = null;
            using (ProductModelForm form = Harness.Open(new ProductModelForm()))
            {
                Ui ui = new Ui().OnFile(order).On<PrintFromExcelForm>(d =>
                {
                    DataGridView grid = Harness.Field<DataGridView>(d, "dataGridViewX1");
                    gridRows = grid.Rows.Count;
                    // Reads the third grid row to check that the product-name column reached the
                    // preview grid for the CS-2025 line.
                    category = grid["品名", 2].FormattedValue.ToString();
                    Harness.Click(d, "btnOK_Click");
                });
                // The care-symbol images asserted below are produced during this click, which is
                // why it runs within Harness.WithProgramFolder for the "Images" folder.
                Harness.WithProgramFolder("Images", () => ui.Run(() => Harness.Click(form, "btnPrintFromExcel_Click")));

                Assert.Empty(ui.Messages);
                Assert.Equal(3, gridRows);
                Assert.Equal("衬衫", category);
                var report = ui.Reports.Single();
                Assert.EndsWith("DressReport.rpt", report.FileName);
                List<PrintDressRow> rows = (List<PrintDressRow>)report.DataSource;
                // Expected sizes follow the expansion order: the two M garments come first, then
                // L, then XL, each given as the size text the model's data maps it to.
                Assert.Equal(new[] { "160/84A", "160/84A", "165/88A", "170/92A" }, rows.Select(r => r.DressSize1));
                Assert.Equal(new[] { "红色", "红色", "红色", "白色" }, rows.Select(r => r.Color1));
                Assert.Equal(new[] { 103, 103, 103, 104 }, rows.Select(r => r.DressID1));
                Assert.Equal("LYQ2024-01", rows[0].ProductNumber1);
                // Each label gets its own issued code, so the four QR links must all differ, even
                // for the two identical M garments.
                Assert.Equal(4, rows.Select(r => CodeOf(r.QRCodeImg1)).Distinct().Count());
                // Every label shows its model's care symbols, the second line of a model too.
                Assert.All(rows, r => Assert.NotNull(r.WashingMethodsImg1));
                // Care symbols: 4 of model 103 and 3 of model 104, two a row.
                List<PrintWashingMethodRow> washing = (List<PrintWashingMethodRow>)report.Subreports[0].DataSource;
                // With two symbols a row, model 103's four symbols fill two rows and model 104's
                // three fill two more. The last row's second half stays empty, which
                // washing[3].WashingMethodID2 == 0 confirms.
                Assert.Equal(new[] { 103, 103, 104, 104 }, washing.Select(w => w.DressID1));
                Assert.Equal("最高水温30℃", washing[0].WashingMethodText1);
                Assert.Equal(6, washing[3].WashingMethodID1);
                Assert.Equal(0, washing[3].WashingMethodID2);
            }
        }

        [Fact]
        public void ExcelOrderErrorsReachTheUser()
        {
            Harness.SignIn("admin");
            using (ProductModelForm form = Harness.Open(new ProductModelForm()))
            {
                // A model not registered for the customer keeps ID 0: the print is refused.
                string unknown = Sheet("unknown.xls", new object[] { "型号" }, new object[] { "LYQ-2024", "", "S", 1 }, new object[] { "NO-SUCH", "", "S", 1 });
                Ui ui = new Ui().OnFile(unknown).On<PrintFromExcelForm>(d =>
                {
                    Harness.Click(d, "btnOK_Click");
                    // The refused OK leaves the preview dialog open, so it is cancelled here to
                    // let the modal call return.
                    d.DialogResult = DialogResult.Cancel;
                });
                ui.Run(() => Harness.Click(form, "btnPrintFromExcel_Click"));
                Assert.Equal(new[] { "数据文件中还有未录入的型号信息，请到网站录入，或重新导入产品数据!" }, ui.Messages);
                Assert.Empty(ui.Reports);

                // A count that is no number: the reader's message is shown, no print dialog opens.
                string badCount = Sheet("badcount.xls", new object[] { "型号" }, new object[] { "LYQ-2024", "", "S", "两件" });
                ui = new Ui().OnFile(badCount);
                ui.Run(() => Harness.Click(form, "btnPrintFromExcel_Click"));
                Assert.Contains("“两件”不是整数", ui.Messages.Single());
                Assert.DoesNotContain(ui.Dialogs, d => d is PrintFromExcelForm);
            }
        }

        [Fact]
        public void GarmentDataImportSendsEachRowAndTheListReloads()
        {
            Harness.SignIn("admin");
            // The tick count makes the model names unique on each run, so the names looked up
            // later in the grid cannot come from an earlier import.
            string suffix = DateTime.Now.Ticks.ToString();
            string file = Sheet("models.xls", new object[] { "型号", "品名", "货号", "执行标准", "成分" },
                new object[] { "QZ-" + suffix, "裙子", "QZ01", "GB/T 2660-2017", "100%棉" }, new object[] { "", "空行", "", "", "" },
                new object[] { "TX-" + suffix, "T恤", "", "", "" });
            using (ProductModelForm form = Harness.Open(new ProductModelForm()))
            {
                string result = null;
                Ui ui = new Ui().OnFile(file).On<global::Tools.ProductModelImportForm>(d =>
                {
                    Harness.Click(d, "btnSelectFile_Click");
                    Harness.Click(d, "btnImport_Click");
                    // The import dialog's result text is read before closing, because after Close
                    // the form's own message and its grid reload are what remain to check.
                    result = Harness.Field<TextBox>(d, "txtResult").Text;
                    d.Close();
                });
                ui.Run(() => Harness.Click(form, "btnProductModelImport_Click"));

                Assert.Equal(new[] { "成功导入2条服装数据!" }, ui.Messages);
                Assert.StartsWith("成功导入2条服装数据。", result);
                DataGridView grid = Harness.Field<DataGridView>(form, "dgvBasicData");
                // After the import the form reloads dgvBasicData, so both new names must appear
                // among its ProductModelName cells.
                var names = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["ProductModelName"].Value.ToString()).ToList();
                Assert.Contains("QZ-" + suffix, names);
                Assert.Contains("TX-" + suffix, names);
            }
        }

        [Fact]
        public void GarmentLabelsForAModelCarryTheModelsGarmentData()
        {
            Harness.SignIn("admin");
            using (ProductModelForm form = Harness.Open(new ProductModelForm()))
            {
                Harness.Select(Harness.Field<DataGridView>(form, "dgvBasicData"), "ProductModelName", "LYQ-2024");
                Ui ui = new Ui().On<DressPrintNumberForm>(d =>
                {
                    Harness.Field<TextBox>(d, "tbNumber").Text = "3";
                    // Index 2 of the size list is expected to give 165/88A with the short name L
                    // on every label.
                    Harness.Field<ComboBox>(d, "cbDressSize").SelectedIndex = 2;
                    Harness.Field<CheckBox>(d, "cbDisplayShortName").Checked = true;
                    Harness.Field<CheckBox>(d, "cbDisplayHeGeZhen").Checked = true;
                    Harness.Click(d, "btnOK_Click");
                });
                ui.Run(() => Harness.Click(form, "btnPrintDress_Click"));

                var report = ui.Reports.Single();
                Assert.EndsWith("DressReport.rpt", report.FileName);
                List<PrintDressRow> rows = (List<PrintDressRow>)report.DataSource;
                Assert.Equal(3, rows.Count);
                Assert.All(rows, r =>
                {
                    Assert.Equal("165/88A", r.DressSize1);
                    Assert.Equal("L", r.DressSizeShortName1);
                    Assert.Equal("连衣裙", r.ProductModelName1);
                    Assert.Equal("LYQ2024-01", r.ProductNumber1);
                });
                Assert.Equal(3, rows.Select(r => CodeOf(r.QRCodeImg1)).Distinct().Count());
                // The two checkboxes reach the report as parameters. The test expects the
                // short-name box to drive DisplayProductNumber.
                Assert.Equal(true, report.ParameterValues["DisplayHeGeZhen"]);
                Assert.Equal(true, report.ParameterValues["DisplayProductNumber"]);
            }
        }

        [Fact]
        public void CopiesOfOneCodeFillEveryLabelOfThePage()
        {
            Harness.SignIn("admin");
            // Sets four labels a row, so five copies fill one full row and one row with a single
            // label.
            Page(4);
            // Asks the web service for one issued code, taken from the first cell of its first
            // table, so the dialog is given a code the service knows.
            string code = new PrintBarcode.Tools.VALSAREXWebService().PrintProductModel2HasMan(101, 1, true, 0, "admin", "").dataset.Tables[0].Rows[0][0].ToString();
            using (ProductModelForm form = Harness.Open(new ProductModelForm()))
            {
                Ui ui = new Ui().On<PrintSingleBarcodeForm>(d =>
                {
                    // The code is padded with spaces. The rows asserted below hold the bare code,
                    // so the dialog must trim its input.
                    d.txtBarcode.Text = " " + code + " ";
                    Harness.Field<TextBox>(d, "tbNumber").Text = "5";
                    Harness.Click(d, "btnOK_Click");
                });
                ui.Run(() => Harness.Click(form, "btnSingleBarcode_Click"));

                // The copy count entered is kept in the settings for the next time the dialog
                // opens.
                Assert.Equal(5, Harness.Settings["PrintBarcodeNumber"]);
                var report = ui.Reports.Single();
                Assert.EndsWith("BarcodeReport4.rpt", report.FileName);
                List<PrintBarcodeRow> rows = (List<PrintBarcodeRow>)report.DataSource;
                Assert.Equal(2, rows.Count);
                Assert.Equal(new[] { code, code, code, code }, new[] { rows[0].ID1, rows[0].ID2, rows[0].ID3, rows[0].ID4 });
                Assert.Equal(code, CodeOf(rows[0].Img4));
                Assert.Equal(code, rows[1].ID1);
                // Five copies at four a row: row 0 is full and row 1 holds only ID1, so the
                // remaining slots stay null.
                Assert.Null(rows[1].ID2);

                // A code the service does not know: its answer is shown, nothing printed.
                ui = new Ui().On<PrintSingleBarcodeForm>(d =>
                {
                    d.txtBarcode.Text = "NOCODE";
                    Harness.Click(d, "btnOK_Click");
                });
                ui.Run(() => Harness.Click(form, "btnSingleBarcode_Click"));
                Assert.Equal(new[] { "条码不存在：NOCODE" }, ui.Messages);
                Assert.Empty(ui.Reports);
            }
        }

        [Fact]
        public void CodesImportedFromExcelPrintOneLabelASerial()
        {
            Harness.SignIn("admin");
            Page(4);
            // With no header, all five rows are serials IM1…IM5 in the first column.
            string file = Sheet("serials.xls", null, Enumerable.Range(1, 5).Select(i => new object[] { "IM" + i }).ToArray());
            List<PrintBarcodeRow> rows = ImportPrint(file, "btnImportBarcode_Click", "KF-35GW");

            Assert.Equal(2, rows.Count);
            // The printed ID is the model's enterprise prefix and the serial; the QR carries the code.
            Assert.Equal(new[] { "69012345IM1", "69012345IM2", "69012345IM3" }, new[] { rows[0].ID1, rows[0].ID2, rows[0].ID3 });
            // A fresh code is issued per serial, so the five QR payloads across the two rows must
            // be distinct.
            string[] codes = { CodeOf(rows[0].Img1), CodeOf(rows[0].Img2), CodeOf(rows[0].Img3), CodeOf(rows[0].Img4), CodeOf(rows[1].Img1) };
            Assert.Equal(5, codes.Distinct().Count());
            Assert.Equal(codes[3], rows[0].ID4);
            Assert.Equal("69012345IM5", rows[1].ID1);

            // Repeat mode: a row a serial, each with its own code in all four slots.
            Harness.Settings["RepeatFlag"] = true;
            rows = ImportPrint(file, "btnImportBarcode_Click", "KF-35GW");
            // In repeat mode each serial gets its own row, so five rows come back instead of two,
            // and slot 4 of each row holds that serial's printed ID.
            Assert.Equal(new[] { "69012345IM1", "69012345IM2", "69012345IM3", "69012345IM4", "69012345IM5" }, rows.Select(r => r.ID4));
            Assert.Equal(5, rows.Select(r => CodeOf(r.Img4)).Distinct().Count());
        }

        [Fact]
        public void BootCodesPrintTheCodesIssuedForTheSerials()
        {
            Harness.SignIn("admin");
            Page(4);
            // The boot file has two columns, the serial and a content text. The five serials
            // should yield five issued codes.
            string file = Sheet("boot.xls", null, Enumerable.Range(1, 5).Select(i => new object[] { "BT" + i, "内容" + i }).ToArray());
            List<PrintBarcodeRow> rows = ImportPrint(file, "btnBootCodeImportBarcode_Click", "XQB80-1");

            Assert.Equal(2, rows.Count);
            var labels = new[] { Tuple.Create(rows[0].ID1, rows[0].Img1), Tuple.Create(rows[0].ID2, rows[0].Img2), Tuple.Create(rows[0].ID3, rows[0].Img3),
                Tuple.Create(rows[0].ID4, rows[0].Img4), Tuple.Create(rows[1].ID1, rows[1].Img1) };
            // For boot codes the printed ID and the QR payload are the same issued code in every
            // slot, including the lone label on row 1.
            Assert.All(labels, l => Assert.Equal(l.Item1, CodeOf(l.Item2)));
            Assert.Equal(5, labels.Select(l => l.Item1).Distinct().Count());

            // Repeat mode: a row a boot code, the code in all four slots.
            Harness.Settings["RepeatFlag"] = true;
            rows = ImportPrint(file, "btnBootCodeImportBarcode_Click", "XQB80-1");
            // In repeat mode a row repeats one boot code, so slot 4's ID must match slot 1's QR,
            // and the five rows carry five different codes.
            Assert.All(rows, r => Assert.Equal(r.ID4, CodeOf(r.Img1)));
            Assert.Equal(5, rows.Select(r => r.ID1).Distinct().Count());
        }

        [Fact]
        public void Composite69LabelsCarryTheSerialCodeAndThe69Code()
        {
            Harness.SignIn("admin");
            // "SN" plus sixteen 7s is 18 characters. The printed ID is expected to keep only the
            // first 15.
            string longSerial = "SN" + new string('7', 16);
            string file = Sheet("69.xls", null, new object[] { "SN001" }, new object[] { longSerial });
            using (ProductModelForm form = Harness.Open(new ProductModelForm()))
            {
                Harness.Select(Harness.Field<DataGridView>(form, "dgvBasicData"), "ProductModelName", "KF-35GW");
                Ui ui = new Ui().OnFile(file).On<Barcode69PrintForm>(d =>
                {
                    Harness.Click(d, "btnSelectFile_Click");
                    TextBox gnit = Harness.Field<TextBox>(d, "txtGNITBar");
                    // Under the EAN-13 check-digit rule, 690123456789 gives 6+0+2+4+6+8 = 26 and
                    // 3×(9+1+3+5+7+9) = 102, which totals 128, so the check digit is 2. This value
                    // ends in 0 and must be refused with the message asserted below.
                    gnit.Text = "6901234567890";
                    Harness.Click(d, "btnOK_Click");
                    gnit.Text = "6901234567892";
                    // The second OK uses the valid code. Only this accepted value is stored in the
                    // GNITBar setting and printed.
                    Harness.Click(d, "btnOK_Click");
                });
                ui.Run(() => Harness.Click(form, "btn69Barcode_Click"));

                Assert.Equal(new[] { "请输入13位数字的69码(末位为校验位)!" }, ui.Messages);
                Assert.Equal("6901234567892", Harness.Settings["GNITBar"]);
                var report = ui.Reports.Single();
                Assert.EndsWith("BarcodeReport1_69BGNITBar.rpt", report.FileName);
                List<PrintBarcodeRow> rows = (List<PrintBarcodeRow>)report.DataSource;
                // One row per serial, so two rows, with the long serial cut to 15 characters in
                // the printed ID.
                Assert.Equal(new[] { "SN001", longSerial.Substring(0, 15) }, rows.Select(r => r.ID1));
                // Img2 encodes the raw serial and Img3 the 69 code, both read directly. Img1 holds
                // a link with a per-row issued code, so it goes through CodeOf.
                Assert.Equal("SN001", Harness.Decode(rows[0].Img2));
                Assert.Equal("6901234567892", Harness.Decode(rows[1].Img3));
                Assert.NotEqual(CodeOf(rows[0].Img1), CodeOf(rows[1].Img1));
            }
        }

        /// <summary>Runs an Excel code import from its button for the model: file chosen, OK.</summary>
        static List<PrintBarcodeRow> ImportPrint(string file, string handler, string model)
        {
            using (ProductModelForm form = Harness.Open(new ProductModelForm()))
            {
                // The import is tied to the selected model row, which supplies the model's prefix
                // and data for the printed IDs.
                Harness.Select(Harness.Field<DataGridView>(form, "dgvBasicData"), "ProductModelName", model);
                Ui ui = new Ui().OnFile(file).On<ImportBarcodePrintForm>(d =>
                {
                    Harness.Click(d, "btnSelectFile_Click");
                    Harness.Click(d, "btnOK_Click");
                });
                ui.Run(() => Harness.Click(form, handler));
                // Both import jobs are expected to finish without any message box and to print
                // exactly one four-a-row barcode report.
                Assert.Empty(ui.Messages);
                var report = ui.Reports.Single();
                Assert.EndsWith("BarcodeReport4.rpt", report.FileName);
                return (List<PrintBarcodeRow>)report.DataSource;
            }
        }

        /// <summary>Four labels a row, no repeat, the texts as the service gives them.</summary>
        static void Page(int pageSize)
        {
            // Settings persist in Harness between tests, so every code-printing test calls this
            // first to reset the layout and display flags, including a repeat flag left on by an
            // earlier test.
            Harness.Settings["PageSize"] = pageSize;
            Harness.Settings["RepeatFlag"] = false;
            Harness.Settings["ShowOnlyQRCode"] = false;
            Harness.Settings["ShowHeGeZhen"] = false;
            Harness.Settings["ShowProductDate"] = false;
            Harness.Settings["PrintSerialNumber"] = false;
        }

        /// <summary>An .xls in a temp folder: an optional header row, then the rows (ints as numbers).</summary>
        static string Sheet(string name, object[] header, params object[][] rows)
        {
            IWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            // When a header is given it becomes row 0, and the data rows follow from row 1.
            var all = header == null ? rows : new[] { header }.Concat(rows).ToArray();
            for (int r = 0; r < all.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < all[r].Length; c++)
                {
                    // Ints become numeric cells and everything else is cast to string. Any other
                    // value type throws InvalidCastException, and a null gives a cell set from a
                    // null string.
                    if (all[r][c] is int)
                    {
                        row.CreateCell(c).SetCellValue((int)all[r][c]);
                    }
                    else
                    {
                        row.CreateCell(c).SetCellValue((string)all[r][c]);
                    }
                }
            }
            // All sheets share one temp folder, and File.Create overwrites a file of the same
            // name, so each test's name picks its own file.
            string dir = Path.Combine(Path.GetTempPath(), "DialogJobTests");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            using (FileStream fs = File.Create(path))
            {
                book.Write(fs);
            }
            return path;
        }

        /// <summary>The code a label's QR links to.</summary>
        static string CodeOf(byte[] qr)
        {
            // Harness.Decode reads the QR image back to text. The link must contain the prefix, or
            // the assertion fails before any substring is taken.
            string link = Harness.Decode(qr);
            Assert.Contains(Link, link);
            // Takes what follows the first occurrence of the prefix, so any text before the prefix
            // is ignored.
            return link.Substring(link.IndexOf(Link) + Link.Length);
        }
    }
}
