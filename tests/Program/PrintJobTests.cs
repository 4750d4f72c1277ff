/*
 * Exercises the label printing that starts from the model list. A test signs in, selects a model
 * row, presses print, fills the print dialog from a callback and presses OK. It then reads the
 * single report's file name and its PrintBarcodeRow data source. The helpers at the end hold that
 * path: Print wraps Select, the dialog callback and the print click, while Std, Inner, Pack2 and
 * Page set the dialog up for plain, inner-pack and pack labels. Issued codes change on every run,
 * so codes are checked by format, by uniqueness and by the link decoded from each QR image.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PrintBarcode;
using PrintBarcode.Models;
using Xunit;
using ZXing;

namespace Tests.Program
{
    /// <summary>
    /// Jobs 3 to 7: the labels printed from the model list through the print dialog, and the rules they rest on.
    /// </summary>
    public class PrintJobTests
    {
        [Fact]
        public void StandardLabelsCarryTheIssuedCodes()
        {
            using (ProductModelForm form = Open("admin"))
            {
                // Three labels at two a row give two rows, and the last row's second slot is left
                // null.
                Ui ui = Print(form, 101, d => Std(d, 3, 2, false));
                Assert.EndsWith("\\Reports\\NewStyle\\BarcodeReport2.rpt", ui.Reports.Single().FileName);
                List<PrintBarcodeRow> rows = Rows(ui);
                Assert.Equal(2, rows.Count);
                string[] ids = { rows[0].ID1, rows[0].ID2, rows[1].ID1 };
                Assert.Equal(3, ids.Distinct().Count());
                // Each issued code is today's yyMMdd followed by ten digits, sixteen digits in
                // all.
                Assert.All(ids, id => Assert.Matches("^" + DateTime.Today.ToString("yyMMdd") + "\\d{10}$", id));
                Assert.Null(rows[1].ID2);
                // The QR image of each slot must decode to the product link for that slot's own
                // code.
                Assert.Equal(ProductLink(rows[0].ID1), Harness.Decode(rows[0].Img1));
                Assert.Equal(ProductLink(rows[1].ID1), Harness.Decode(rows[1].Img1));
                Assert.Equal("KF-35GW", rows[0].ProductName2);
                Assert.Equal("示例电器有限公司", rows[0].CustomerName1);
                Assert.Equal("合格证", rows[0].PrintLeftString1);
                Assert.Equal("检验员:01", rows[1].PrintBottomString1);
            }
        }

        [Fact]
        public void PackLabelsAreMadeOnTheClientWithAFreshCodeEach()
        {
            using (ProductModelForm form = Open("admin"))
            {
                Ui ui = Print(form, 101, d =>
                {
                    d.rbBarcodeTypePack.Checked = true;
                    d.tbNumber.Text = "3";
                    d.txtPackageCount.Text = "12";
                    d.cbPrintSerialNumber.Checked = true;
                    Page(d, 2);
                });
                // Pack labels report from Reports\BarcodeReport2.rpt, not from the NewStyle folder
                // the plain and inner-pack labels use.
                Assert.EndsWith("\\Reports\\BarcodeReport2.rpt", ui.Reports.Single().FileName);
                List<PrintBarcodeRow> rows = Rows(ui);
                Assert.Equal(2, rows.Count);
                string[] ids = { rows[0].ID1, rows[0].ID2, rows[1].ID1 };
                // Guid.Parse throws on anything that is not a GUID, so this checks both that pack
                // codes are GUIDs and that the three are distinct.
                Assert.Equal(3, ids.Select(Guid.Parse).Distinct().Count());
                Assert.Equal("包装数量: 12", rows[1].ServiceTel1);
                Assert.Equal("示例电器有限公司", rows[0].CustomerName2);
                // A pack label's QR holds JSON rather than a link. i is the slot's code, p the
                // model id, pn the model name and c the package count of 12 typed above.
                string json = Harness.Decode(rows[0].Img2);
                Assert.Contains("\"i\":\"" + rows[0].ID2 + "\"", json);
                Assert.Contains("\"p\":101", json);
                Assert.Contains("\"pn\":\"KF-35GW\"", json);
                Assert.Contains("\"c\":12", json);
            }
        }

        [Fact]
        public void InnerPackLabelsThenPackLabelsOfThoseRanges()
        {
            using (ProductModelForm form = Open("admin"))
            {
                Ui inner = Print(form, 101, d => Inner(d, 4, 2));
                Assert.EndsWith("\\Reports\\NewStyle\\BarcodeReport2.rpt", inner.Reports.Single().FileName);
                List<PrintBarcodeRow> rows = Rows(inner);
                Assert.Equal(2, rows.Count);
                Assert.Equal(ProductLink(rows[1].ID2), Harness.Decode(rows[1].Img2));
                // The bottom strings read pack, dash, sub-label number. Four sub-labels at two a
                // pack make two packs, so the first row's pack differs from the last row's.
                string first = rows[0].PrintBottomString1.Split('-')[0], last = rows[1].PrintBottomString2.Split('-')[0];
                Assert.Equal(first + "-2", rows[0].PrintBottomString2);
                Assert.NotEqual(first, last);

                // Job 6: the dialog offers the range of packs just made; each pack code printed twice, two per row.
                string start = null, end = null;
                // The start and end the dialog offers are captured before Pack2 writes the same
                // values back.
                Ui packs = Print(form, 101, d =>
                {
                    start = d.txtPackStart.Text;
                    end = d.txtPackEnd.Text;
                    Pack2(d, start, end, 2);
                });
                // The offered range runs from today's MMdd, a dash and the first pack number, to
                // the same form of the last pack number.
                string today = DateTime.Today.ToString("MMdd");
                Assert.Equal(today + "-" + first, start);
                Assert.Equal(today + "-" + last, end);
                rows = Rows(packs);
                Assert.Equal(2, rows.Count);
                // Two copies per pack at two a row make each row one pack printed twice, so two
                // packs give two rows.
                Assert.All(rows, r => Assert.Equal(r.ID1, r.ID2));
                Assert.NotEqual(rows[0].ID1, rows[1].ID1);
                Assert.Equal("包装数量: 2", rows[0].ServiceTel1);
                // Pack links are built on the QFCWebSite setting, while product links use
                // BELRINORWebSite.
                Assert.Equal(ConfigurationManager.AppSettings["QFCWebSite"] + "/App/Package.aspx?Data=" + rows[1].ID1 + "|101|KF-35GW|空调|2", Harness.Decode(rows[1].Img2));
            }
        }

        [Fact]
        public void Customer2437NumbersItsLabelsLocally()
        {
            using (ProductModelForm form = Open("c2437"))
            {
                Select(form, 201);
                // Customer c2437 gets its own dialog, PrintNumberForm2437, whose fields are
                // reached through Harness.Field.
                Ui ui = new Ui().On<PrintNumberForm2437>(d =>
                {
                    Harness.Field<TextBox>(d, "tbNumber").Text = "3";
                    Harness.Field<TextBox>(d, "txtBarPre").Text = "A";
                    Harness.Field<TextBox>(d, "txtRunningNumber").Text = "7";
                    Harness.Field<TextBox>(d, "txtSerialNumberLen").Text = "5";
                    Harness.Field<TextBox>(d, "txtProductNameTitle").Text = "品名";
                    Harness.Field<TextBox>(d, "txtIDTitle").Text = "序号";
                    Harness.Click(d, "btnOK_Click");
                });
                ui.Run(() => Harness.Click(form, "toolPrint_Click"));
                Assert.EndsWith("\\Reports\\NewStyle\\BarcodeReport2_2437.rpt", ui.Reports.Single().FileName);
                List<PrintBarcodeRow> rows = Rows(ui);
                Assert.Equal(2, rows.Count);
                // Prefix A, running number 7 and length 5 number the three labels A00007, A00008
                // and A00009. This report carries them in ID3 and ProductName3 of row 0 and ID3 of
                // row 1.
                Assert.Equal(new[] { "A00007", "A00008", "A00009" }, new[] { rows[0].ID3, rows[0].ProductName3, rows[1].ID3 });
                Assert.Equal(ProductLink(rows[0].ID2), Harness.Decode(rows[0].Img2));
                Assert.Equal("DJ-2437A", rows[1].ProductName1);
                Assert.Equal("品名", rows[0].ProductCategoryName2);
                Assert.Equal("序号", rows[1].ID4);
                // The next running number, 7 + 3 labels = 10, is saved for the following print.
                Assert.Equal(10, Harness.Settings["RunningNumber"]);
            }
        }

        [Fact]
        public void PrintDialogChecksItsInputAndSavesTheSettings()
        {
            Harness.SignIn("admin");
            // Type 0 and two a row give the dialog a known starting state before each rule is
            // tried.
            Harness.Settings["CurrentBarcodeType"] = 0;
            Harness.Settings["PageSize"] = 2;
            using (PrintNumberForm d = Harness.Open(new PrintNumberForm { productModelId = "101" }))
            {
                d.tbNumber.Text = "10001";
                // 10001 labels is over the limit. Each invalid step here yields exactly one
                // message from OK, checked in the order the fields are corrected.
                Assert.Equal("请输入大于0小于10,000的标签数量!", Ok(d));
                d.tbNumber.Text = "5";
                d.txtFontSize.Text = "20";
                Assert.Equal("底部字体大小请输入大于0小于20之间的数值!", Ok(d));
                d.txtFontSize.Text = "9";
                d.rbPackInnerLabel.Checked = true;
                d.tbNumber.Text = "0";
                d.txtTotalSub.Text = "100";
                d.tbPackCount.Text = "30";
                // 100 sub-labels at 30 a pack are refused because 100 is not a multiple of 30.
                Assert.Equal("子标签总数和每子标签数必须为倍数关系!", Ok(d));
                // Pack labels with 0 copies fail the per-pack rule. With 3 copies and repeat on,
                // OK passes with no message and closes with OK.
                Pack2(d, "0101-0001", "", 0);
                Assert.Equal("请输入大于0的每包装标签数量!", Ok(d));
                Pack2(d, "0101-0001", "", 3);
                d.cbRepeat.Checked = true;
                Assert.Null(Ok(d));
                Assert.Equal(DialogResult.OK, d.DialogResult);
            }
            // Closing with OK saves the choice: pack labels are stored as type 5, along with the
            // range, the copies and the repeat flag.
            Assert.Equal(5, Harness.Settings["CurrentBarcodeType"]);
            Assert.Equal("0101-0001", Harness.Settings["PackStartNumber"]);
            Assert.Equal("", Harness.Settings["PackEndNumber"]);
            Assert.Equal(3, Harness.Settings["PackDoubleCount"]);
            Assert.Equal(true, Harness.Settings["RepeatFlag"]);
            Assert.Equal(0, Harness.Settings["SaleAddressID"]);
            using (PrintNumberForm d = Harness.Open(new PrintNumberForm { productModelId = "101" }))
            {
                // Reopening the dialog restores the pack-label choice from the settings, with the
                // label count disabled.
                Assert.True(d.rbPackLabel2.Checked);
                Assert.False(d.tbNumber.Enabled);
                Assert.Equal("3", Harness.Field<TextBox>(d, "txtPackDoubleNumber").Text);
                Assert.True(d.cbRepeat.Checked);

                // Back to plain labels with 4 a row saved: QR only, the text options stay off.
                Harness.Settings["PageSize"] = 4;
                d.rbBarcodeType1.Checked = true;
                Assert.True(d.cbShowQR.Checked);
                // With 4 a row saved, plain labels force QR on and leave the QR and text options
                // disabled.
                Assert.False(d.cbShowQR.Enabled || d.txtHeGeZhenCustomStr.Enabled || d.cbShowHegeZhen.Enabled);
            }

            // Customer 1167 types an 18-character serial; the dialog offers it again next time.
            Config.LoginUser.Customer = 1167;
            // The serial is today's yyMMdd plus twelve digits, 18 characters in all.
            string serial = DateTime.Now.ToString("yyMMdd") + "123456789012";
            using (PrintNumberForm d = Harness.Open(new PrintNumberForm { productModelId = "101" }))
            {
                d.rbBarcodeType1.Checked = true;
                d.tbNumber.Text = "1";
                Harness.Field<TextBox>(d, "txtRunningNumber").Text = serial;
                Assert.Null(Ok(d));
            }
            using (PrintNumberForm d = Harness.Open(new PrintNumberForm { productModelId = "101" }))
            {
                Assert.Equal(serial, Harness.Field<TextBox>(d, "txtRunningNumber").Text);
            }
        }

        [Fact]
        public void ReportFileAndLabelsPerRowFollowThePageSize()
        {
            using (ProductModelForm form = Open("admin"))
            {
                // More than 2 a row forces the QR-only report; slot 4 carries its own code.
                Ui four = Print(form, 101, d => Std(d, 5, 4, false));
                Assert.EndsWith("\\Reports\\NewStyle\\BarcodeReport4OnlyQR.rpt", four.Reports.Single().FileName);
                List<PrintBarcodeRow> rows = Rows(four);
                Assert.Equal(2, rows.Count);
                // Five labels at four a row give four distinct codes in row 0 and only ID1 in row
                // 1.
                Assert.Equal(4, new[] { rows[0].ID1, rows[0].ID2, rows[0].ID3, rows[0].ID4 }.Distinct().Count());
                Assert.Equal(ProductLink(rows[0].ID4), Harness.Decode(rows[0].Img4));
                Assert.Null(rows[1].ID2);

                // Two labels at one a row give two rows, each using only its first slot.
                Ui one = Print(form, 101, d => Std(d, 2, 1, false));
                Assert.EndsWith("\\Reports\\NewStyle\\BarcodeReport1.rpt", one.Reports.Single().FileName);
                Assert.Equal(2, Rows(one).Count);
                Assert.All(Rows(one), r => Assert.Null(r.ID2));

                // Pack labels allow 1 or 2 a row: a saved 4 falls back to 1, whose report is in NewStyle.
                Harness.Settings["PageSize"] = 4;
                string offered = null;
                Ui pack = Print(form, 101, d =>
                {
                    d.rbBarcodeTypePack.Checked = true;
                    offered = Harness.Field<ComboBox>(d, "cbPageSize").Text;
                    // The page size is read before anything else changes it, so the value seen is
                    // the fallback from the saved 4.
                    d.tbNumber.Text = "2";
                });
                Assert.Equal("1", offered);
                Assert.EndsWith("\\Reports\\NewStyle\\BarcodeReport1.rpt", pack.Reports.Single().FileName);
                Assert.Equal(2, Rows(pack).Count);
            }
        }

        [Fact]
        public void RepeatModePutsOneCodeInAllFourSlots()
        {
            using (ProductModelForm form = Open("admin"))
            {
                List<PrintBarcodeRow> rows = Rows(Print(form, 101, d => Std(d, 2, 2, true)));
                Assert.Equal(2, rows.Count);
                Assert.NotEqual(rows[0].ID1, rows[1].ID1);
                // Repeat fills all four slots of a row with one code, and the two labels still get
                // different codes.
                Assert.All(rows, r => Assert.Equal(new[] { r.ID1, r.ID1, r.ID1 }, new[] { r.ID2, r.ID3, r.ID4 }));
                Assert.Equal(ProductLink(rows[1].ID1), Harness.Decode(rows[1].Img4));
            }
        }

        [Fact]
        public void EnterpriseCodeCustomersPrintPrefixAndSerialWhileTheQrKeepsTheCode()
        {
            using (ProductModelForm form = Open("admin"))
            {
                Config.LoginCustomer.EnableEnterpriseBarcode = 1;
                List<PrintBarcodeRow> rows = Rows(Print(form, 101, d => Std(d, 2, 2, false)));
                Assert.Single(rows);
                // With enterprise codes on, printed IDs are 69012345 plus six digits, and the two
                // slots are consecutive numbers, for example ...000041 then ...000042.
                Assert.Matches("^69012345\\d{6}$", rows[0].ID1);
                Assert.Equal(long.Parse(rows[0].ID1) + 1, long.Parse(rows[0].ID2));
                string link = Harness.Decode(rows[0].Img1);
                // The QR link still carries an issued date-based code, not the printed enterprise
                // number.
                Assert.Matches("/App/Product\\.aspx\\?Barcode=" + DateTime.Today.ToString("yyMMdd") + "\\d{10}$", link);
            }
        }

        [Fact]
        public void PackRangeWithStartOnlyOrNothingGivesOnePackOrTheDaysPacks()
        {
            using (ProductModelForm form = Open("admin"))
            {
                // Six sub-labels at two a pack make three packs of model 102 for the range checks
                // below.
                Print(form, 102, d => Inner(d, 6, 2));
                string start = null;
                // A start with no end, one copy and one a row gives exactly one pack, so one row.
                List<PrintBarcodeRow> one = Rows(Print(form, 102, d => { start = d.txtPackStart.Text; Pack2(d, start, "", 1); Page(d, 1); }));
                Assert.Single(one);
                List<PrintBarcodeRow> all = Rows(Print(form, 102, d => { Pack2(d, "", "", 1); Page(d, 1); }));
                // With no start and no end, today's packs for the model are printed, at least the
                // three just made.
                Assert.True(all.Select(r => r.ID1).Distinct().Count() >= 3);
                Assert.Contains(one[0].ID1, all.Select(r => r.ID1));
                Assert.All(all, r => Assert.Equal("XQB80-1", r.ProductName1));
            }
        }

        [Fact]
        public void ServiceRefusalsReachTheUserAsMessages()
        {
            using (ProductModelForm form = Open("admin"))
            {
                Harness.Settings["CurrentBarcodeType"] = 0;
                Harness.Settings["PrintBarcodeNumber"] = 0;
                Select(form, 101);
                // With type 0 and a count of 0 saved, the dialog is closed with OK without
                // pressing its button, so the print runs with zero labels.
                Ui zero = new Ui().On<PrintNumberForm>(d => d.DialogResult = DialogResult.OK);
                zero.Run(() => Harness.Click(form, "toolPrint_Click"));
                Assert.Equal(new[] { "打印数量必须大于0" }, zero.Messages);
                Assert.Empty(zero.Reports);

                // An unknown pack number is refused with a message naming it.
                Assert.Equal(new[] { "没有找到包号：0101-9999" }, Print(form, 101, d => Pack2(d, "0101-9999", "", 1)).Messages);

                DataTable list = (DataTable)Harness.Field<DataGridView>(form, "dgvBasicData").DataSource;
                // Changing the first row's ID to 301 makes print ask for a model that belongs to
                // another customer. The refusal arrives as a message, and no report is opened.
                list.Rows[0]["ID"] = 301;
                Ui other = Print(form, 301, d => Std(d, 1, 2, false));
                Assert.Equal(new[] { "产品型号不属于当前客户：301" }, other.Messages);
                Assert.Empty(other.Reports);
            }
        }

        static ProductModelForm Open(string user)
        {
            Harness.SignIn(user);
            return Harness.Open(new ProductModelForm());
        }

        static void Select(ProductModelForm form, int modelId)
        {
            // Selects by the ID column, so the row must exist in the model list loaded for the
            // signed-in user.
            Harness.Select(Harness.Field<DataGridView>(form, "dgvBasicData"), "ID", modelId.ToString());
        }

        /// <summary>Selects the model, presses print, fills the dialog with <paramref name="set"/> and presses OK.</summary>
        static Ui Print(ProductModelForm form, int modelId, Action<PrintNumberForm> set)
        {
            Select(form, modelId);
            // The callback both fills the dialog and presses its OK, so the print click continues
            // with the dialog's result.
            Ui ui = new Ui().On<PrintNumberForm>(d =>
            {
                set(d);
                Harness.Click(d, "btnOK_Click");
            });
            ui.Run(() => Harness.Click(form, "toolPrint_Click"));
            return ui;
        }

        static void Std(PrintNumberForm d, int count, int pageSize, bool repeat)
        {
            d.rbBarcodeType1.Checked = true;
            d.tbNumber.Text = count.ToString();
            Page(d, pageSize);
            // QR stays on only if it was already on and more than two labels go in a row.
            d.cbShowQR.Checked = d.cbShowQR.Checked && pageSize > 2;
            d.cbRepeat.Checked = repeat;
            d.cbPrintSerialNumber.Checked = true;
            d.cbShowHegeZhen.Checked = d.cbShowProuctDate.Checked = d.cbCustom3.Checked = d.cbCustom4.Checked = false;
            d.txtFontSize.Text = "9";
        }

        static void Inner(PrintNumberForm d, int total, int perPack)
        {
            d.rbPackInnerLabel.Checked = true;
            d.txtTotalSub.Text = total.ToString();
            d.tbPackCount.Text = perPack.ToString();
            d.txtFontSize.Text = "9";
            Page(d, 2);
        }

        static void Pack2(PrintNumberForm d, string start, string end, int copies)
        {
            d.rbPackLabel2.Checked = true;
            d.txtPackStart.Text = start;
            d.txtPackEnd.Text = end;
            // The copies per pack are typed into txtPackDoubleNumber, which is reached through
            // Harness.Field.
            Harness.Field<TextBox>(d, "txtPackDoubleNumber").Text = copies.ToString();
            d.cbPrintSerialNumber.Checked = true;
            d.txtFontSize.Text = "9";
            Page(d, 2);
        }

        static void Page(PrintNumberForm d, int pageSize)
        {
            // The page size is chosen by setting the combo box's text to the number of labels per
            // row.
            Harness.Field<ComboBox>(d, "cbPageSize").Text = pageSize.ToString();
        }

        /// <summary>Presses the dialog's OK; gives the message it showed, if any.</summary>
        static string Ok(PrintNumberForm d)
        {
            Ui ui = new Ui();
            ui.Run(() => Harness.Click(d, "btnOK_Click"));
            // SingleOrDefault gives null when no message was shown and throws if more than one
            // was.
            return ui.Messages.SingleOrDefault();
        }

        static List<PrintBarcodeRow> Rows(Ui ui)
        {
            // Single throws unless exactly one report was opened, and its data source must be the
            // list of label rows.
            return (List<PrintBarcodeRow>)ui.Reports.Single().DataSource;
        }

        static string ProductLink(string code)
        {
            // The product link is built on the BELRINORWebSite setting, which the decoded QR
            // images must match exactly.
            return ConfigurationManager.AppSettings["BELRINORWebSite"] + "/App/Product.aspx?Barcode=" + code;
        }
    }
}
