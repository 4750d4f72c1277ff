/*
 * Shows the product models the logged-in user may print and turns the selected model into QR label
 * reports. BindData or btnQuery_Click fills the grid from the BrisaVel service. Each print handler
 * then reads the selected row's ID, takes options from a dialog and Properties.Settings, gets
 * codes from the service or builds them locally, and maps the returned DataSet columns by position
 * onto PrintBarcodeRow or PrintDressRow objects. Those rows go to PrintBarcodeFrm with a report
 * path picked mostly by customer ID and PageSize. Config.LoginUser, Config.LoginCustomer, the ss
 * field and packSerialNumberDic are shared, and ProductModelForm_Load must run before
 * toolPrint_Click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MISLib.BaseClass;
using DevComponents.DotNetBar;
using QUADADEX.Utility;
using System.Configuration;
using System.Data.SqlClient;
using PrintBarcode.Tools;
using PrintBarcode.Models;
using DevComponents.DotNetBar.Controls;
using Newtonsoft.Json;
using PrintBarcode.BrisaVel;
 
using PrintBarCode.Models.DataModel;
namespace PrintBarcode
{
    public partial class ProductModelForm : BaseInfoForm
    {
        /// <summary>
        /// Print methods declare their own local ss of the same type, which hides this field inside
        /// them; BindData and btnQuery_Click use this one.
        /// </summary>
        PrintBarcode.BrisaVel.Service ss = new Tools.VALSAREXWebService();
        /// <summary>
        /// Builds only the designer controls. The grid stays empty and packSerialNumberDic stays
        /// null until ProductModelForm_Load runs, so the standard print path relies on Load having
        /// run first.
        /// </summary>
        public ProductModelForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Of the base toolbar only Print stays visible, and adding, editing, deleting, verifying
        /// and reordering are hidden. Excel printing and model import share one authorization
        /// check. The import button copies the Excel button's visibility, so it must be set after
        /// it.
        /// </summary>
        public override void CheckPermission()
        {
            btnPrintFromExcel.Visible = Config.HasPrintFromExcelAuthorized();
            btnProductModelImport.Visible = btnPrintFromExcel.Visible;
            // toolPrint is made visible explicitly, whatever the base class decided. Its click
            // handler is overridden below and leads to the standard, pack, inner-package and
            // pack-range prints.
            toolPrint.Visible = true;
            // toolIncrease_Click and toolModify_Click are overridden below to open the web editor.
            // Their buttons are hidden here, so those handlers run only if another part of the
            // program makes the buttons visible again.
            toolIncrease.Visible = false;
            toolModify.Visible = false;
            toolDelete.Visible = false;
            toolOppVerify.Visible = false;
            toolVerify.Visible = false;
            toolMoveUp.Visible = false;
            toolMoveDown.Visible = false;
        }

        /// <summary>
        /// Keyed by product model ID as a string, this holds the last inner-package range printed
        /// for that model, stored as "start=end". PrintPackInnerLabel fills it and toolPrint_Click
        /// reads it back to prefill the pack range. It is kept in memory with the form.
        /// </summary>
        Dictionary<string, string> packSerialNumberDic;
        /// <summary>
        /// The order matters: the dictionary is created first and BindData then fills the grid. The
        /// cache belongs to this form instance, so a newly opened form starts with no remembered
        /// pack ranges.
        /// </summary>
        private void ProductModelForm_Load(object sender, EventArgs e)
        {
            // Must exist before any print click, because toolPrint_Click and PrintPackInnerLabel
            // use it without a null check.
            packSerialNumberDic = new Dictionary<string, string>();
            BindData();
        }

        /// <summary>
        /// Refreshes Config.LoginCustomer before loading the list, because the label layouts read
        /// Config.LoginCustomer.EnableEnterpriseBarcode. When the user has no customer ID, the
        /// earlier Config.LoginCustomer is left as it is.
        /// </summary>
        private void BindData()
        {
            if (Config.LoginUser.Customer != null)
            {
                // The fetched customer replaces LoginCustomer entirely. PrintStdLabel,
                // btnSingleBarcode_Click and btnBootCodeImportBarcode_Click read
                // LoginCustomer.EnableEnterpriseBarcode with no null check, so a null customer
                // here makes those prints throw when they reach that test.
                Config.LoginCustomer = ss.GetCustomer(Config.LoginUser.Customer.Value);
            }
            // The list is requested by the login user's ID, not by the customer ID, so the server
            // decides which models this user sees. The same ss instance also serves
            // btnQuery_Click.
            DataSet ds = ss.GetProductModelList(Config.LoginUser.ID);
            // A null DataSet is taken as missing QR print permission. The grid then keeps what it
            // showed before and the column layout is not reapplied.
            if (ds == null)
            {
                MessageBox.Show("获取数据失败！可能没有二维码打印权限");
                return;
            }
            // Only the first table of the returned DataSet is bound, and any other tables are
            // ignored. Binding replaces the previous data source, including a filtered list left
            // by btnQuery_Click.
            dgvBasicData.DataSource = ds.Tables[0];
            // Runs after binding because it addresses the grid columns by the names the returned
            // table brings.
            SetdgvBasicDataWidth(dgvBasicData);
        }

        /// <summary>
        /// Requires Config.LoginUser.Customer to have a value, since .Value on an empty nullable
        /// throws InvalidOperationException. Every column named here must come back from the
        /// service. The string indexer gives null for an unknown name, and the next property access
        /// throws.
        /// </summary>
        public void SetdgvBasicDataWidth(DataGridView dgv)
        { 
            // Customer 346 sees MaterialName in the ID's place and ID is hidden. A hidden column
            // keeps its values, so toolPrint_Click can still read the ID.
            if( Config.LoginUser.Customer.Value == 346)
            {
                dgv.Columns["MaterialName"].Width = 150;
                dgv.Columns["MaterialName"].ReadOnly = true;
                dgv.Columns["MaterialName"].HeaderText = "物料编号";
                dgv.Columns["ID"].Visible = false;
            }
            else
            {
                // ReadOnly stops in-grid edits of the ID. The print handlers parse this cell with
                // int.TryParse on every click, so an edited non-numeric value would stop them at
                // the no-selection message before anything is printed.
                dgv.Columns["ID"].Width = 150;
                dgv.Columns["ID"].ReadOnly = true;
                dgv.Columns["ID"].HeaderText = "产品型号编号";
            }
            // The model and category names feed the caption labels of the print dialogs.
            // PrintPackLabel also prints the category as its category line, and
            // btnPrintDress_Click prints the category in its model field.
            dgv.Columns["ProductModelName"].Width = 200;
            dgv.Columns["ProductModelName"].ReadOnly = true;
            dgv.Columns["ProductModelName"].HeaderText = "产品型号名称";
            dgv.Columns["ProductCategoryName"].Width = 200;
            dgv.Columns["ProductCategoryName"].ReadOnly = true;
            dgv.Columns["ProductCategoryName"].HeaderText = "产品名称";
            // CustomerName is hidden for every customer, yet toolPrint_Click still reads it from
            // the hidden cell and passes it to PrintPackLabel as the printed customer name.
            dgv.Columns["CustomerName"].Visible = false;
            // Hiding RetailPrice for 949 does not drop the value, because toolPrint_Click reads it
            // for that same customer and prints it with "元".
            if (Config.LoginUser.Customer.Value == 949)
            {
                dgv.Columns["RetailPrice"].Visible = false;
            }
            // Hidden for every customer but still read on print. A value of 1 blanks the product
            // name on standard labels.
            dgv.Columns["CustomFlag"].Visible = false;
            // Hidden for 2346, yet toolPrint_Click reads it for 2346 only.
            if (Config.LoginUser.Customer.Value == 2346)
            {
                dgv.Columns["ShowProductCode"].Visible = false;
            }
        }

        /// <summary>
        /// This empty override does not call base, so clicking a cell does nothing here. The
        /// selected row is read only when a print button is pressed.
        /// </summary>
        protected override void OndgvBasicData_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Formats a grid that has ProductModelName, Price, Total and PrintState columns. All four
        /// must exist in its data source.
        /// </summary>
        private void SetDgvWidthList(DevComponents.DotNetBar.Controls.DataGridViewX dgv)
        {
            // Each column is made read-only as well as resized, so a grid formatted here only
            // displays data. Every named column must exist: the string indexer yields null for a
            // missing name, and the next property access throws.
            dgv.Columns["ProductModelName"].Width = 200;
            dgv.Columns["ProductModelName"].ReadOnly = true;
            dgv.Columns["ProductModelName"].HeaderText = "产品型号";
            dgv.Columns["Price"].Width = 100;
            dgv.Columns["Price"].ReadOnly = true;
            dgv.Columns["Price"].HeaderText = "价格";
            dgv.Columns["Total"].Width = 100;
            dgv.Columns["Total"].ReadOnly = true;
            dgv.Columns["Total"].HeaderText = "数量";
            dgv.Columns["PrintState"].Width = 100;
            dgv.Columns["PrintState"].ReadOnly = true;
            dgv.Columns["PrintState"].HeaderText = "打印状态";
        }

        /// <summary>
        /// Entry point for standard printing. The row index comes from the first selected cell,
        /// while the upper bound is checked on CurrentCell. The ID column must parse as int, and
        /// anything else, such as an empty cell, stops with a message.
        /// </summary>
        protected override void toolPrint_Click(object sender, EventArgs e)
        {
            // An empty or missing selection returns silently, with no message. Only an ID cell
            // that does not parse as an integer is reported to the user.
            if (dgvBasicData.SelectedCells == null)
            {
                return;
            }
            if (dgvBasicData.SelectedCells.Count <= 0 || dgvBasicData.SelectedCells[0].RowIndex < 0 || dgvBasicData.CurrentCell.RowIndex > dgvBasicData.RowCount - 1)
            {
                return;
            }
            int currentSelectIndex = dgvBasicData.SelectedCells[0].RowIndex;
            int ProductModelID = 0;
            // A DBNull cell becomes an empty string through ToString, which TryParse rejects, so
            // the no-selection message appears. A value such as "12" parses to 12 and becomes the
            // model ID sent to every service call below.
            if (!int.TryParse(dgvBasicData["ID", currentSelectIndex].Value.ToString(), out ProductModelID))
            {
                MessageBoxEx.Show("没有选中产品型号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Customer 2437 does not ask the server for new codes. Serial numbers are built
            // locally from Settings and uploaded through the same call the Excel import uses, then
            // printed two per report row.
            if (Config.LoginUser.Customer == 2437)
            {
                // Once this dialog returns OK, every option used below is read from
                // Properties.Settings.Default, not from form2437's controls. productModelId is
                // given only as a string copy of the parsed ID.
                PrintNumberForm2437 form2437 = new PrintNumberForm2437();
                form2437.lblName.Text = dgvBasicData["ProductModelName", currentSelectIndex].Value.ToString();
                form2437.lblProductCategoryName.Text = dgvBasicData["ProductCategoryName", currentSelectIndex].Value.ToString();
                form2437.productModelId = ProductModelID + "";
                if (form2437.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // PrintBarcodeNumber is used twice: as the number of serials generated and as the
                // number of returned rows read when building report rows. With 4, four serials are
                // uploaded and two report rows of two labels each are built.
                int pntNumber = Properties.Settings.Default.PrintBarcodeNumber;
                string prePrint = Properties.Settings.Default.BarPre.ToString(); 
                int runningNumber = Properties.Settings.Default.RunningNumber;
                int serialLen = Properties.Settings.Default.SerialNumberLen;
                // ProductNameTitle and IDTitle are fixed captions from Settings. The same two
                // strings are copied onto every label of the batch instead of coming from the
                // returned rows.
                string ProductName1 = Properties.Settings.Default.ProductNameTitle;
                string ID4 = Properties.Settings.Default.IDTitle.ToString();
                List<string> serialNumberList = new List<string>();
                // A PrintBarcodeNumber of zero or less leaves the list empty, which the check
                // below reports.
                for (int i = 0; i < pntNumber; i++)
                {
                    // The serial is the prefix plus the running number padded to SerialNumberLen.
                    // Example: BarPre "A", RunningNumber 7 and SerialNumberLen 5 give "A00007",
                    // "A00008" and so on. PadLeft never truncates, so 123456 with length 5 stays
                    // "123456".
                    string serialNumber = prePrint + runningNumber.ToString().PadLeft(serialLen, '0');
                    serialNumberList.Add(serialNumber);
                    runningNumber++;
                }
                if (serialNumberList.Count == 0)
                {
                    MessageBoxEx.Show("没有需要导入的数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Cursor.Current = Cursors.Default;
                    return;
                }
                //向服务器发送序列号新建和打印请求
                PrintBarcode.Tools.VALSAREXWebService client = new PrintBarcode.Tools.VALSAREXWebService();
                var result = client.UploadOutCodeFromExcel(
                    Config.LoginUser.Customer.Value,
                    ProductModelID,
                    Config.LoginUser.UserName,
                    Config.LoginUser.Mobile,
                    serialNumberList.ToArray());
                if (result == null)
                {
                    MessageBox.Show("打印请求失败！");
                    Cursor.Current = Cursors.Default;
                    return;
                }
                // error is a numeric status, where 0 means success. Any other value shows the
                // server's message and stops before the running number is saved or anything is
                // printed.
                if (result.error != 0)
                {
                    MessageBox.Show(result.message);
                    return;
                }
                // The advanced running number is saved only after the server accepted the batch. A
                // null or rejected result returns earlier and leaves the setting unchanged, so the
                // same numbers are generated next time.
                Properties.Settings.Default.RunningNumber = runningNumber;
                Properties.Settings.Default.Save();
                DataSet barcodeSet = result.dataset;
                // The layout is fixed at two labels per row. The report file is named by page size
                // and customer, e.g. Reports\NewStyle\BarcodeReport2_2437.rpt.
                int pageSize = 2;
                string reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
                // BarcodeHelper turns a code into a QR image through GetQRCodeString and
                // GenQRCodeImg. The two false arguments passed below sit where other paths pass
                // IsTeltarelBarcode and repeat.
                BarcodeHelper qrCodeHelper = new BarcodeHelper();
                if (Config.LoginUser.Customer == 949)
                {
                    qrCodeHelper.setLogoPath(string.Format("{0}\\Images\\qrcode\\logo_949.png", Application.StartupPath));
                }
                // Set to true here instead of read from the PrintSerialNumber setting, so every
                // row of this batch carries a true flag.
                bool PrintSerialNumber = true;
                List<PrintBarcodeRow> rowCollect = new List<PrintBarcodeRow>();
                // Reads Rows[i] and Rows[i + 1] up to pntNumber, so the returned table must hold
                // at least one row per uploaded serial, in upload order. With pntNumber 5 there
                // are three report rows, and the last has only its left label.
                for (int i = 0; i < pntNumber; i += pageSize)
                {
                    PrintBarcodeRow row = new PrintBarcodeRow();
                    row.PrintSerialNumber = PrintSerialNumber;
                    if (pageSize > 0)
                    {
                        // Column 0 becomes ID1 and, together with column 7, the QR content. Column
                        // 9 of the left label goes to ID3.
                        row.ID1 = barcodeSet.Tables[0].Rows[i][0].ToString();
                        row.Img1 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID1, barcodeSet.Tables[0].Rows[i][7].ToString(), false, false));
                        row.ProductName1 = barcodeSet.Tables[0].Rows[i][1].ToString();
                        row.CustomerName1 = barcodeSet.Tables[0].Rows[i][3].ToString();
                        row.ServiceTel1 = barcodeSet.Tables[0].Rows[i][4].ToString();
                        row.PrintBottomString1 = barcodeSet.Tables[0].Rows[i][6].ToString();
                        row.PrintLeftString1 = barcodeSet.Tables[0].Rows[i][5].ToString();
                        row.ID3 = barcodeSet.Tables[0].Rows[i][9].ToString();
                        //序号
                        row.ID4 = ID4;
                        //品名1
                        row.ProductCategoryName1 = ProductName1;
                    }
                    if (pageSize > 1 && i + 1 < pntNumber)
                    {
                        row.ID2 = barcodeSet.Tables[0].Rows[i + 1][0].ToString();
                        row.Img2 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID2, barcodeSet.Tables[0].Rows[i + 1][7].ToString(), false, false));
                        row.ProductName2 = barcodeSet.Tables[0].Rows[i + 1][1].ToString();
                        row.CustomerName2 = barcodeSet.Tables[0].Rows[i + 1][3].ToString();
                        row.ServiceTel2 = barcodeSet.Tables[0].Rows[i + 1][4].ToString();
                        row.PrintBottomString2 = barcodeSet.Tables[0].Rows[i + 1][6].ToString();
                        row.PrintLeftString2 = barcodeSet.Tables[0].Rows[i + 1][5].ToString();
                        //序号
                        row.ProductName3 = barcodeSet.Tables[0].Rows[i + 1][9].ToString();
                        row.ProductName4 = ID4;
                        //品名2
                        row.ProductCategoryName2 = ProductName1;
                    }
                    rowCollect.Add(row);
                }
                // The cursor is reset before the modal preview opens, because ShowDialog blocks
                // until the user closes it.
                Cursor.Current = Cursors.Default;
                // The rows and the report path are handed over through properties before
                // ShowDialog. Most print paths in this form end with this same hand-off.
                PrintBarcodeFrm frm = new PrintBarcodeFrm();
                frm.PrintBarcodeRows = rowCollect;
                frm.reportPath = reportPath;
                frm.ShowDialog();
                return;
            }
            else
            {
                // Every customer other than 2437 goes through this dialog. Its radio buttons
                // select one of four label kinds, dispatched at the end of this method to
                // PrintStdLabel, PrintPackLabel, PrintPackInnerLabel or PrintPackLabel2.
                PrintNumberForm form = new PrintNumberForm();

                form.lblName.Text = dgvBasicData["ProductModelName", currentSelectIndex].Value.ToString();
                form.lblProductCategoryName.Text = dgvBasicData["ProductCategoryName", currentSelectIndex].Value.ToString();
                form.productModelId = ProductModelID + "";
                // Prefills the pack range with the last inner-package range printed for this model
                // while the form is open. PrintPackInnerLabel stores it as "start=end", so the
                // split gives exactly two parts.
                if (packSerialNumberDic.Keys.Contains(ProductModelID.ToString()))
                {
                    var tmpPackSerialNumberStr = packSerialNumberDic[ProductModelID.ToString()].Split('=');
                    form.txtPackStart.Text = tmpPackSerialNumberStr[0];
                    form.txtPackEnd.Text = tmpPackSerialNumberStr[1];
                }
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // These values are read from Settings after the dialog returns OK, not from the
                // dialog's controls.
                int pntNumber = Properties.Settings.Default.PrintBarcodeNumber;
                int saleAddressID = Properties.Settings.Default.SaleAddressID;
                string saleAddressName = Properties.Settings.Default.SaleAddressName;
                bool normalType = form.rbBarcodeType1.Checked;
                // The running-number text goes unchanged to PrintStdLabel. There 346 sends the
                // RunningNumber setting instead, 1167 checks the text's length, 1539 and 1484
                // parse it as int, and other customers do not send it at all.
                string runningNumber = form.txtRunningNumber.Text;
                // Passed as PrintPackLabel's customer name.
                string customerName = dgvBasicData["CustomerName", currentSelectIndex].Value.ToString();
                string retailPrice = "";
                // Customer is a nullable int, so comparing it with 949 is simply false for a user
                // without a customer instead of throwing, and retailPrice then stays an empty
                // string.
                if (Config.LoginUser.Customer == 949)
                {
                    retailPrice = dgvBasicData["RetailPrice", currentSelectIndex].Value.ToString();
                }
                // The brand column is read for every customer and must exist in the table.
                // PrintStdLabel uses it to choose customer 530's report.
                string brandName = dgvBasicData["品牌名称", currentSelectIndex].Value.ToString();
                // Convert.ToInt32 throws on DBNull or non-numeric text, so CustomFlag must hold a
                // number on every row.
                int customFlag = Convert.ToInt32(dgvBasicData["CustomFlag", currentSelectIndex].Value);
                int showProductCode = 0;
                if (Config.LoginUser.Customer == 2346)
                {
                    showProductCode = Convert.ToInt32(dgvBasicData["ShowProductCode", currentSelectIndex].Value);
                }
                // The options are tested in order and the first checked one wins. If none is
                // checked, nothing is printed. normalType equals the standard option, so
                // PrintStdLabel always receives true here and PrintPackLabel false.
                if (form.rbBarcodeType1.Checked)
                {
                    PrintStdLabel(ProductModelID, pntNumber, normalType, saleAddressID, retailPrice, brandName, runningNumber, customFlag, showProductCode);
                    return;
                }
                if (form.rbBarcodeTypePack.Checked)//输出包条码
                {
                    // The pack count goes in as text. PrintPackLabel parses it with int.Parse and
                    // also prints it as it is.
                    PrintPackLabel(ProductModelID, form.lblName.Text, pntNumber, normalType, customerName, Properties.Settings.Default.CountOfPackageInnerBarcode.ToString(), dgvBasicData["ProductCategoryName", currentSelectIndex].Value.ToString());
                    return;
                }
                if (form.rbPackInnerLabel.Checked)
                {
                    // Both counts come from Settings: TotalSubCount becomes PrintPackInnerLabel's
                    // pntNumber and PackageCount its packCount. Both are sent to the server
                    // together with the sale address ID.
                    PrintPackInnerLabel(ProductModelID, Properties.Settings.Default.TotalSubCount, saleAddressID, Properties.Settings.Default.PackageCount);
                    return;
                }
                if (form.rbPackLabel2.Checked)
                {
                    // PackDoubleCount is how many copies of each pack code are printed.
                    PrintPackLabel2(Properties.Settings.Default.PackStartNumber, Properties.Settings.Default.PackEndNumber, Config.LoginUser.Customer.Value, Properties.Settings.Default.PackDoubleCount, ProductModelID);
                }
            }

        }

        /// <summary>
        /// Inner-package labels. The server creates the codes, the first and last pack numbers are
        /// remembered for the next print dialog, and the returned rows are laid out PageSize per
        /// report row.
        /// </summary>
        private void PrintPackInnerLabel(int ProductModelID, int pntNumber, int SaleAddressID, int packCount)
        {
            PrintBarcode.BrisaVel.Service ss = new Tools.VALSAREXWebService();
            // The user name and mobile go along with the request, as they do for the other HasMan
            // calls in this form.
            var result = ss.PrintPackInnerBarcodeHasMan(ProductModelID, pntNumber, SaleAddressID, packCount, Config.LoginUser.UserName, Config.LoginUser.Mobile);
            if (result == null)
            {
                MessageBox.Show("打印请求失败！");
                return;
            }
            if (result.error != 0)
            {
                MessageBox.Show(result.message);
                return;
            }
            // The returned table needs at least ten columns, because column 9 is read both for the
            // remembered pack range and for each label's bottom line.
            var barcodeSet = result.dataset;
            // The layout follows the PageSize setting, e.g. 2 selects
            // Reports\NewStyle\BarcodeReport2.rpt.
            int pageSize = Properties.Settings.Default.PageSize;
            string reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}.rpt", pageSize);
            BarcodeHelper qrCodeHelper = new BarcodeHelper();
            bool IsTeltarelBarcode = reportPath.LastIndexOf("BarcodeReportTeltarel.rpt") > 0;
            bool repeat = false;
            bool PrintSerialNumber = Properties.Settings.Default.PrintSerialNumber;
            // The pack range is today's month and day plus the part of column 9 before its first
            // '-'. Example: on 3 August, a column 9 value of "15-2" gives "0803-15". Reading
            // Rows[0] requires the server to return at least one row.
            string preStr = DateTime.Now.ToString("MMdd");
            string packSerialNumberStart = preStr+"-" + barcodeSet.Tables[0].Rows[0][9].ToString().Split('-')[0];
            // The end of the range comes from the last returned row. With a single returned row,
            // start and end are the same string, and the stored entry has identical text on both
            // sides of '='.
            string packSerialNumberEnd = preStr+ "-" + barcodeSet.Tables[0].Rows[barcodeSet.Tables[0].Rows.Count-1][9].ToString().Split('-')[0];
            // Replaces any earlier range for this model, so only the latest print is offered next
            // time.
            if (packSerialNumberDic.ContainsKey(ProductModelID.ToString()))
            {
                packSerialNumberDic[ProductModelID.ToString()] = packSerialNumberStart+"="+packSerialNumberEnd;
            }
            else
            {
                packSerialNumberDic.Add(ProductModelID.ToString(), packSerialNumberStart + "=" + packSerialNumberEnd);
            }
            List<PrintBarcodeRow> rowCollect = new List<PrintBarcodeRow>();
            // PageSize must be at least 1, or i never advances. Slot 2 is filled only while Rows[i
            // + 1] exists.
            for (int i = 0; i < barcodeSet.Tables[0].Rows.Count; i += pageSize)
            {
                PrintBarcodeRow row = new PrintBarcodeRow();
                row.PrintSerialNumber = PrintSerialNumber;
                if (pageSize > 0)
                {
                    // Each label's QR comes from columns 0 and 7 through GetQRCodeString, with the
                    // Teltarel and repeat flags computed above. Slot 1 reads Rows[i] and slot 2
                    // reads Rows[i + 1].
                    row.ID1 = barcodeSet.Tables[0].Rows[i][0].ToString();
                    row.Img1 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID1, barcodeSet.Tables[0].Rows[i][7].ToString(), IsTeltarelBarcode, repeat));
                    row.ProductName1 = barcodeSet.Tables[0].Rows[i][1].ToString();
                    // Column 2 fills the category line here, while the 2437 path prints the
                    // ProductNameTitle setting in that place.
                    row.ProductCategoryName1 = barcodeSet.Tables[0].Rows[i][2].ToString();
                    row.CustomerName1 = barcodeSet.Tables[0].Rows[i][3].ToString();
                    row.ServiceTel1 = barcodeSet.Tables[0].Rows[i][4].ToString();
                    row.PrintLeftString1 = barcodeSet.Tables[0].Rows[i][5].ToString();
                    // Here the bottom line shows column 9, where standard labels show column 6.
                    row.PrintBottomString1 = barcodeSet.Tables[0].Rows[i][9].ToString();
                }
                if (pageSize > 1 && i + 1 < barcodeSet.Tables[0].Rows.Count)
                {
                    row.ID2 = barcodeSet.Tables[0].Rows[i + 1][0].ToString();
                    row.Img2 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID2, barcodeSet.Tables[0].Rows[i + 1][7].ToString(), IsTeltarelBarcode, repeat));
                    row.ProductName2 = barcodeSet.Tables[0].Rows[i + 1][1].ToString();
                    row.ProductCategoryName2 = barcodeSet.Tables[0].Rows[i + 1][2].ToString();
                    row.CustomerName2 = barcodeSet.Tables[0].Rows[i + 1][3].ToString();
                    row.ServiceTel2 = barcodeSet.Tables[0].Rows[i + 1][4].ToString();
                    row.PrintLeftString2 = barcodeSet.Tables[0].Rows[i + 1][5].ToString();
                    row.PrintBottomString2 = barcodeSet.Tables[0].Rows[i + 1][9].ToString();
                }
                rowCollect.Add(row);
            }
            PrintBarcodeFrm frm = new PrintBarcodeFrm();
            frm.PrintBarcodeRows = rowCollect;
            frm.reportPath = reportPath;
            frm.ShowDialog();

        }

        /// <summary>
        /// Pack labels for a number range. The server returns one row per pack, and each pack's QR
        /// is printed printNumber times. The QR holds an address on the site named by the
        /// QFCWebSite setting.
        /// </summary>
        private void PrintPackLabel2(string packStartNumber, string packEndNumber, int customerId, int printNumber,int productModelId)
        {
            PrintBarcode.BrisaVel.Service ss = new Tools.VALSAREXWebService();
            // The range strings come straight from the PackStartNumber and PackEndNumber settings
            // and are sent unparsed. The loop below treats each returned row as one pack in that
            // range.
            var result = ss.PrintPackBarcode(packStartNumber, packEndNumber, customerId, productModelId);
            if (result == null)
            {
                MessageBox.Show("打印请求失败！");
                return;
            }
            if (result.error != 0)
            {
                MessageBox.Show(result.message);
                return;
            }
            var barcodeSet = result.dataset;
            // PageSize decides both the report file and the loop branch below. For example, a
            // PageSize of 1 loads Reports\NewStyle\BarcodeReport1.rpt and prints one copy per
            // report row.
            int pageSize = Properties.Settings.Default.PageSize;
            string reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}.rpt", pageSize);
            BarcodeHelper qrCodeHelper = new BarcodeHelper();
            bool IsTeltarelBarcode = reportPath.LastIndexOf("BarcodeReportTeltarel.rpt") > 0;
            bool repeat = Properties.Settings.Default.PrintSerialNumber;
            bool PrintSerialNumber = Properties.Settings.Default.PrintSerialNumber;
            List<PrintBarcodeRow> rowCollect = new List<PrintBarcodeRow>();
            string packAddress = "";
            string customerName = "";
            string packCode = "";
            // m is recreated for each returned pack row, and v, i, pn, pr, p and c are all
            // reassigned each time, so no field carries over from the previous pack.
            PackLblContent m = null;
            // A missing QFCWebSite key yields null. string.Format writes null as an empty string,
            // so the address in the QR would start with "/App".
            string packWebSite = System.Configuration.ConfigurationManager.AppSettings["QFCWebSite"];
            // Each returned row is one pack. All its copies are laid out before the next pack
            // starts, so copies of one pack stay together in the report.
            for (int i = 0; i < barcodeSet.Tables[0].Rows.Count; i++)
            {
                m = new PackLblContent();
                // v is fixed at 2, the same value PrintPackLabel writes into its JSON content.
                m.v = 2;
                m.i = barcodeSet.Tables[0].Rows[i][0].ToString();
                m.pn = barcodeSet.Tables[0].Rows[i][1].ToString();
                m.pr = barcodeSet.Tables[0].Rows[i][2].ToString();
                // Columns 3 and 4 must hold integers. Convert.ToInt32 and int.Parse throw on
                // DBNull or text.
                m.p =Convert.ToInt32(barcodeSet.Tables[0].Rows[i][3]);
                m.c = int.Parse(barcodeSet.Tables[0].Rows[i][4].ToString());
                // Data carries m.i, m.p, m.pn, m.pr and m.c separated by '|', in that order, which
                // differs from the assignment order above. Example: "P01", 12, "x", "y" and 10
                // give Data=P01|12|x|y|10.
                string barCode = string.Format("{0}/App/Package.aspx?Data={1}|{2}|{3}|{4}|{5}", packWebSite, m.i, m.p, m.pn, m.pr, m.c);
                // Columns 5 and 6 give the bottom line and customer name printed on every copy of
                // this pack, and they are overwritten when the next pack row is read.
                packAddress = barcodeSet.Tables[0].Rows[i][5].ToString();
                customerName = barcodeSet.Tables[0].Rows[i][6].ToString();
                // Page sizes other than 1 and 2 add no report rows for the pack.
                if (pageSize == 1)//单列
                {
                    // A single column gives printNumber report rows per pack, so 3 packs with
                    // printNumber 2 produce 6 rows. All rows of one pack share the same QR
                    // content.
                    for (int j = 0; j < printNumber; j++)
                    {
                        PrintBarcodeRow row = new PrintBarcodeRow();
                        row.PrintSerialNumber = PrintSerialNumber;
                        row.CustomerName1 = customerName;
                        row.ProductCategoryName1 = m.pr;
                        row.ProductName1 = m.pn;
                        row.ServiceTel1 = string.Format("包装数量: {0}", m.c);
                        row.ID1 = PrintSerialNumber ? m.i : "";
                        // The image is generated again for each copy from the same barCode string,
                        // so all copies of a pack carry identical QR content.
                        row.Img1 = ZXingUtil.GenQRCodeImg(barCode, true);
                        row.PrintLeftString1 = string.Empty;
                        row.PrintBottomString1 = packAddress;
                        rowCollect.Add(row);
                    }
                }
                else if (pageSize == 2)//双列
                {
                    // An even copy count fills both columns on every row, so 4 copies give 2 rows.
                    if (printNumber % 2 == 0)
                    {
                        for (int j = 0; j < printNumber; j += pageSize)
                        {
                            PrintBarcodeRow row = new PrintBarcodeRow();
                            row.PrintSerialNumber = PrintSerialNumber;
                            // Both slots of a row hold the same pack, so a two-column sheet shows
                            // two copies of one code side by side.
                            row.CustomerName1 = row.CustomerName2 = customerName;
                            row.ProductCategoryName1 = row.ProductCategoryName2 = m.pr;
                            row.ProductName1 = row.ProductName2 = m.pn;
                            row.ServiceTel1 = row.ServiceTel2 = string.Format("包装数量: {0}", m.c);
                            row.ID1 = row.ID2 = PrintSerialNumber ? m.i : "";
                            row.Img1 = row.Img2 = ZXingUtil.GenQRCodeImg(barCode, true);
                            row.PrintLeftString1 = row.PrintLeftString2 = string.Empty;
                            row.PrintBottomString1 = row.PrintBottomString2 = packAddress;
                            rowCollect.Add(row);
                        }
                    }
                    else
                    {
                        // With an odd count, the step of 2 ends on printNumber - 1, where only the
                        // left label is filled. Example: 3 copies give one full row and one half
                        // row.
                        for (int j = 0; j < printNumber; j += pageSize)
                        {
                            if (printNumber - 1 == j)
                            {
                                PrintBarcodeRow row = new PrintBarcodeRow();
                                row.PrintSerialNumber = PrintSerialNumber;
                                row.CustomerName1 = customerName;
                                row.ProductCategoryName1 = m.pr;
                                row.ProductName1 =m.pn;
                                row.ServiceTel1 = string.Format("包装数量: {0}", m.c);
                                row.ID1 = PrintSerialNumber ? m.i : "";
                                row.Img1 = ZXingUtil.GenQRCodeImg(barCode, true);
                                row.PrintLeftString1 = string.Empty;
                                row.PrintBottomString1 = packAddress;
                                rowCollect.Add(row);
                            }
                            else
                            {
                                PrintBarcodeRow row = new PrintBarcodeRow();
                                row.PrintSerialNumber = PrintSerialNumber;
                                row.CustomerName1 = row.CustomerName2 = customerName;
                                row.ProductCategoryName1 = row.ProductCategoryName2 = m.pr;
                                row.ProductName1 = row.ProductName2 = m.pn;
                                row.ServiceTel1 = row.ServiceTel2 = string.Format("包装数量: {0}", m.c);
                                row.ID1 = row.ID2 = PrintSerialNumber ? m.i : "";
                                row.Img1 = row.Img2 = ZXingUtil.GenQRCodeImg(barCode, true);
                                row.PrintLeftString1 = row.PrintLeftString2 = string.Empty;
                                row.PrintBottomString1 = row.PrintBottomString2 = packAddress;
                                rowCollect.Add(row);
                            }
                        }
                    }
                }
            }
            PrintBarcodeFrm frm = new PrintBarcodeFrm();
            frm.PrintBarcodeRows = rowCollect;
            frm.reportPath = reportPath;
            frm.ShowDialog();
        }

        /// <summary>
        /// Package labels made entirely on the client, with no server call. Each label's QR is the
        /// JSON of content with a fresh GUID in content.i, so every label carries a different code,
        /// even within one report row.
        /// </summary>
        private void PrintPackLabel(int ProductModelID, string ProductModelName, int pntNumber, bool normalType, string CustomerName, string PackCount,string ProductCategoryName)
        {
            // p, pn, v, pr and c are set once and serialized with every label. int.Parse throws
            // FormatException when PackCount is not an integer string, before any label is built.
            PackLblContent content = new PackLblContent();
            content.p = ProductModelID;
            content.pn = ProductModelName;
            content.v = 2;
            content.pr= ProductCategoryName;
            content.c = int.Parse(PackCount);
            string jsonStr = "";
            // The PageSize setting decides the layout unless the customer is 164, which is forced
            // to one label per row below.
            int pageSize = Properties.Settings.Default.PageSize;
            string reportPath = null;
            // Customer 164 always prints one label per row with its own model report, whatever
            // PageSize says.
            if (Config.LoginUser.Customer == 164)
            {
                pageSize = 1;
                // The file name embeds the customer ID, which gives
                // Reports\Models\BarcodeReport164.rpt at one label per row.
                reportPath = Application.StartupPath + string.Format("\\Reports\\Models\\BarcodeReport{0}.rpt", Config.LoginUser.Customer);
            }
            else
            {
                // Single-column layouts come from NewStyle, and wider ones from the Reports folder
                // itself.
                if (pageSize == 1)
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}.rpt", pageSize);
                }
                else
                {
                    // A PageSize of 2 gives Reports\BarcodeReport2.rpt, directly under Reports and
                    // outside NewStyle.
                    reportPath = Application.StartupPath + string.Format("\\Reports\\BarcodeReport{0}.rpt", pageSize);
                }
            }


            BarcodeHelper qrCodeHelper = new BarcodeHelper();
            bool IsTeltarelBarcode = reportPath.LastIndexOf("BarcodeReportTeltarel.rpt") > 0;
            bool repeat = false;
            bool IsOutPrint = !normalType;
            bool PrintSerialNumber = Properties.Settings.Default.PrintSerialNumber;
            List<PrintBarcodeRow> rowCollect = new List<PrintBarcodeRow>();
            for (int i = 0; i < pntNumber; i++)
            {
                PrintBarcodeRow row = new PrintBarcodeRow();
                row.PrintSerialNumber = PrintSerialNumber;
                if (pageSize > 0)
                {
                    // A new GUID is set before each serialization. The same content object is
                    // reused for every label, so skipping this would print the previous code
                    // again.
                    content.i = Guid.NewGuid().ToString();
                    jsonStr = JsonConvert.SerializeObject(content).Trim();
                    row.CustomerName1 = CustomerName;
                    row.ProductCategoryName1 = ProductCategoryName;
                    row.ProductName1 = ProductModelName;
                    // The printed pack count is the original PackCount text, while content.c holds
                    // its parsed integer. For "10", both show 10.
                    row.ServiceTel1 = string.Format("包装数量: {0}", PackCount);
                    // With PrintSerialNumber off, the text ID is blank but the QR still carries
                    // the GUID.
                    row.ID1 = PrintSerialNumber ? content.i : "";
                    row.Img1 = ZXingUtil.GenQRCodeImg(jsonStr, true);
                    row.PrintLeftString1 = string.Empty;
                    row.PrintBottomString1 = string.Empty;
                }
                // The right slot is filled only while pageSize is above 1 and another label
                // remains, so an odd pntNumber leaves the right slot of the last row empty.
                if (pageSize > 1 && i + 1 < pntNumber)
                {
                    content.i = Guid.NewGuid().ToString();
                    jsonStr = JsonConvert.SerializeObject(content);
                    row.CustomerName2 = CustomerName;
                    row.ProductCategoryName2 = ProductCategoryName;
                    row.ProductName2 = ProductModelName;
                    row.ServiceTel2 = string.Format("包装数量: {0}", PackCount);
                    row.ID2 = PrintSerialNumber ? content.i : "";
                    row.Img2 = ZXingUtil.GenQRCodeImg(jsonStr, true);
                    row.PrintLeftString2 = string.Empty;
                    row.PrintBottomString2 = string.Empty;
                }
                rowCollect.Add(row);
                // Together with the loop's own i++, i advances by pageSize. PageSize must be at
                // least 1, because 0 leaves i unchanged. Example: pageSize 2 and pntNumber 5 give
                // i = 0, 2, 4 and three rows, the last with one label.
                i = i + pageSize - 1;
            }
            PrintBarcodeFrm frm = new PrintBarcodeFrm();
            frm.PrintBarcodeRows = rowCollect;
            frm.reportPath = reportPath;
            frm.ShowDialog();
        }

        /// <summary>
        /// Wraps one clothing line in an OrderDetail list and prints it through PrintFromExcelForm,
        /// the form btnPrintFromExcel_Click also uses.
        /// </summary>
        private void PrintDressLabel(int ProductModelID, string ProductModelName, string ProductCategoryName, int pntNumber, string DressSize, string DressSizeShortName, bool DisplayColor, string strColor, int SaleAddressID)
        {
            // Exactly one OrderDetail is built, and its Count carries the number of labels to
            // print for the model.
            List<PrintBarcode.Models.OrderDetail> orderDetails = new List<Models.OrderDetail>();
            orderDetails.Add(new PrintBarcode.Models.OrderDetail()
            {
                ProductModelID = ProductModelID,
                ProductModelName = ProductModelName,
                ProductCategoryName = ProductCategoryName,
                Color = strColor,
                DisplayColor = DisplayColor,
                DressSizeShortName = DressSizeShortName,
                Count = pntNumber,
                SaleAddressID = SaleAddressID,
            });


            // PrintFromExcelForm gets the list through its order field before ShowDialog, and the
            // printing itself happens inside that form.
            PrintBarcode.PrintFromExcelForm frmPrint = new PrintFromExcelForm();
            frmPrint.order = orderDetails;
            frmPrint.ShowDialog();
        }

        /// <summary>
        /// Standard labels. Both the server call and the report layout depend on the customer. The
        /// returned columns are read by position: 0 is the ID, 1 to 6 are label texts, 7 feeds the
        /// QR, 8 is read as a date, and 10 followed by 9 forms the combined code.
        /// </summary>
        private void PrintStdLabel(int ProductModelID, int pntNumber, bool normalType, int SaleAddressID, string retailPrice, string brand, string runningNumber, int customFlag, int showProductCode)
        {
            PrintBarcode.BrisaVel.Service ss = new Tools.VALSAREXWebService();
            // Every branch below assigns result, so null afterwards can only mean the service call
            // itself returned null.
            PrintBarcode.BrisaVel.PrintProductModelResult result = null;
            // Customer 346 sends the saved RunningNumber setting instead of the dialog's text.
            if (Config.LoginUser.Customer == 346)
            {
                // PrintProductModel3HasMan is used only by 346. 1167 and 1484 share variant 4,
                // 1539 uses variant 5, and every other customer uses variant 2.
                result = ss.PrintProductModel3HasMan(ProductModelID, pntNumber, normalType, SaleAddressID, Properties.Settings.Default.RunningNumber, Config.LoginUser.UserName, Config.LoginUser.Mobile);
            }
            else if (Config.LoginUser.Customer == 1167)
            {
                string runningNumber1 = "";
                // For 1167, only an 18-character running number is passed on, and any other length
                // is sent as an empty string.
                if (runningNumber.Length == 18)
                {
                    runningNumber1 = runningNumber;
                }
                // For 1167 the fifth argument is the literal 1, while 1484 passes its parsed
                // running number in that same position with an empty string after it.
                result = ss.PrintProductModel4HasMan(ProductModelID, pntNumber, normalType, SaleAddressID, 1, runningNumber1, Config.LoginUser.UserName, Config.LoginUser.Mobile);
            }
            else if (Config.LoginUser.Customer == 1539)
            {
                // 1539 and 1484 parse the dialog's text as int. Empty, non-numeric or out-of-range
                // text throws FormatException or OverflowException.
                var runningNumber2 = Int32.Parse(runningNumber);
                // For 1539 the string argument is empty, and the running number travels only as
                // the parsed int.
                result = ss.PrintProductModel5HasMan(ProductModelID, pntNumber, normalType, SaleAddressID, runningNumber2, "", Config.LoginUser.UserName, Config.LoginUser.Mobile);
            }
            else if (Config.LoginUser.Customer == 1484)
            {
                var runningNumber2 = Int32.Parse(runningNumber);
                result = ss.PrintProductModel4HasMan(ProductModelID, pntNumber, normalType, SaleAddressID, runningNumber2, "", Config.LoginUser.UserName, Config.LoginUser.Mobile);
            }
            else
            {
                // The default call carries no running number, so the dialog's running-number text
                // has no effect for these customers.
                result = ss.PrintProductModel2HasMan(ProductModelID, pntNumber, normalType, SaleAddressID, Config.LoginUser.UserName, Config.LoginUser.Mobile);
            }


            if (result == null)
            {
                MessageBox.Show("打印请求失败！");
                return;
            }
            if (result.error != 0)
            {
                MessageBox.Show(result.message);
                return;
            }
            var barcodeSet = result.dataset;
            // pageSize starts at 2. The 530 and 915 branches below set only reportPath, so both
            // keep this value when rows are built.
            int pageSize = 2;
            string reportPath = null;
            bool IsDateTimeFormated = true;
            // These customers skip the settings-driven overrides applied further down: the 合格证
            // text, the product date, and custom strings 3 and 4.
            if (
                Config.LoginUser.Customer == 345
                || Config.LoginUser.Customer == 463
                || Config.LoginUser.Customer == 483
                || Config.LoginUser.Customer == 164
                || Config.LoginUser.Customer == 390
                || Config.LoginUser.Customer == 533)
            {
                IsDateTimeFormated = false;
            }
            // With no customer, reportPath stays null and the Teltarel check below throws on it, so
            // a logged-in customer is required.
            if (Config.LoginUser.Customer != null)
            {
                // The customer branches are tested in order and the first match wins. A customer
                // without a branch of its own reaches the settings-driven else at the end.
                if (Config.LoginUser.Customer == 345 || Config.LoginUser.Customer == 463 || Config.LoginUser.Customer == 483)
                {
                    // 345, 463 and 483 share one report at three labels per row, so the non-repeat
                    // loop below also fills slot 3 for them.
                    pageSize = 3;
                    reportPath = Application.StartupPath + "\\Reports\\BarReport_3OnlyQR.rpt";
                }
                else if (Config.LoginUser.Customer == 164)
                {
                    pageSize = 1;
                    // 164 prints one label per row with its own model report, the same file
                    // PrintPackLabel uses for that customer.
                    reportPath = Application.StartupPath + string.Format("\\Reports\\Models\\BarcodeReport{0}.rpt", Config.LoginUser.Customer);
                }
                else if (Config.LoginUser.Customer == 533)
                {
                    pageSize = 2;
                    // 533 prints with customer 128's model report,
                    // Reports\Models\BarcodeReport_128.rpt.
                    reportPath = Application.StartupPath + string.Format("\\Reports\\Models\\BarcodeReport_{0}.rpt", 128);
                }
                else if (Config.LoginUser.Customer == 949)
                {
                    // 949 keeps the configured PageSize, so a setting of 3 looks for
                    // BarcodeReport3_949_s.rpt.
                    pageSize = Properties.Settings.Default.PageSize;
                    // 949 uses its own "_s" file at the configured page size, e.g.
                    // BarcodeReport2_949_s.rpt.
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}_s.rpt", pageSize, Config.LoginUser.Customer);
                }
                else if (Config.LoginUser.Customer == 1065)
                {
                    pageSize = 2;
                    // 1065 is fixed at two labels per row, whatever PageSize says.
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer);
                }
                else if (Config.LoginUser.Customer == 787)
                {
                    pageSize = 1;
                    // 787, 1167, 1121, 1539 and 1566 each get a single-column file named by page
                    // size and customer, such as BarcodeReport1_787.rpt for 787.
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer);
                }
                else if (Config.LoginUser.Customer == 530)
                {
                    // 530's report depends on the brand column. A brand containing 方代 selects the
                    // _fdai file and any other brand the _fde file, both at page size 2.
                    if (brand.Contains("方代"))
                    {
                        reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}_fdai.rpt", pageSize, Config.LoginUser.Customer);
                    }
                    else
                    {
                        reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}_fde.rpt", pageSize, Config.LoginUser.Customer);
                    }
                }
                else if (Config.LoginUser.Customer == 1167)
                {
                    pageSize = 1;
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer);
                }
                else if (Config.LoginUser.Customer == 1121)
                {
                    pageSize = 1;
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer);
                }
                else if (Config.LoginUser.Customer == 1539)
                {
                    pageSize = 1;
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer);
                }
                else if (Config.LoginUser.Customer == 1566)
                {
                    pageSize = 1;
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer);
                }
                else if (Config.LoginUser.Customer == 225)
                {
                    pageSize = 2;
                    // 225 uses the Models folder with an underscore before its ID,
                    // BarcodeReport_225.rpt, at two labels per row.
                    reportPath = Application.StartupPath + string.Format("\\Reports\\Models\\BarcodeReport_{0}.rpt", Config.LoginUser.Customer);
                }
                else if (Config.LoginUser.Customer == 915)
                {
                    // 915 keeps the starting pageSize of 2 for row building and loads the file
                    // named for one per row, BarcodeReport1_915.rpt.
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport1_{0}.rpt", Config.LoginUser.Customer);
                }
                else
                {
                    // Only in this branch does PageSize decide both the layout and the file name.
                    // Among the customer branches above, 949 is the only one that reads the
                    // setting.
                    pageSize = Properties.Settings.Default.PageSize;
                    // ShowOnlyQRCode switches to the OnlyQR reports. Customer variants exist only
                    // for the page sizes tested here, and everything else uses
                    // BarcodeReport{n}OnlyQR.rpt.
                    if (Properties.Settings.Default.ShowOnlyQRCode)
                    {
                        if (pageSize == 1 && Config.LoginUser.Customer == 1170)
                        {
                            // 1170's single-column QR-only file has no page-size placeholder, so
                            // its name is fixed. At other page sizes 1170 gets the generic QR-only
                            // file.
                            reportPath = Application.StartupPath + "\\Reports\\NewStyle\\BarcodeReport1170OnlyQR.rpt";
                        }
                        else if (pageSize <= 2 && Config.LoginUser.Customer == 2374)
                        {
                            // For 2374 the page size stays in the name, so PageSize 1 gives
                            // BarcodeReport1OnlyQR_2374.rpt. Above 2 it falls to the generic
                            // QR-only file.
                            reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}OnlyQR_2374.rpt", pageSize);
                        }
                        else if (pageSize == 2 && Config.LoginUser.Customer == 2197)
                        {
                            reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}OnlyQR_2197.rpt", pageSize);
                        }
                        else
                        {
                            reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}OnlyQR.rpt", pageSize);
                        }
                    }
                    else
                    {
                        if (pageSize == 2 && Config.LoginUser.Customer == 192)
                        {
                            // 192 and 858 have their own two-per-row files. At other page sizes
                            // they get the generic BarcodeReport{n}.rpt.
                            reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_192.rpt", pageSize);
                        }
                        else if (pageSize == 2 && Config.LoginUser.Customer == 858)
                        {
                            reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_858.rpt", pageSize);
                        }
                        else if (pageSize == 1 && Config.LoginUser.Customer == 128)
                        {
                            // 128 has Models-folder files for page sizes 1 and 2 only, so a
                            // PageSize of 3 sends it to the generic file.
                            reportPath = Application.StartupPath + string.Format("\\Reports\\Models\\BarcodeReport1_Only_{0}.rpt", 128);
                        }
                        else if (pageSize == 2 && Config.LoginUser.Customer == 128)
                        {
                            reportPath = Application.StartupPath + string.Format("\\Reports\\Models\\BarcodeReport2_Only_{0}.rpt", 128);
                        }
                        else if (pageSize <= 2 && Config.LoginUser.Customer == 2346 )
                        {
                            // {1} is the page size and {0} the customer, so pageSize 2 gives
                            // BarcodeReport2_2346.rpt.
                            reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{1}_{0}.rpt", 2346, pageSize);
                        }
                        else if (pageSize <= 2 && (Config.LoginUser.Customer == 2371 ||Config.LoginUser.Customer== 2390))
                        {
                            // 2390 shares 2371's report, so pageSize 1 gives
                            // BarcodeReport1_2371.rpt for both.
                            reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{1}_{0}.rpt", 2371, pageSize);
                        }
                        else
                        {
                            // The generic file follows PageSize, so 3 gives
                            // Reports\NewStyle\BarcodeReport3.rpt.
                            reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}.rpt", pageSize);
                        }
                    }
                }
            }

            BarcodeHelper qrCodeHelper = new BarcodeHelper();
            if (Config.LoginUser.Customer == 949)
            {
                // The logo path is set on this helper before any image is generated with it, and
                // the same helper serves every slot of the print.
                qrCodeHelper.setLogoPath(string.Format("{0}\\Images\\qrcode\\logo_949.png", Application.StartupPath));
            }
            bool IsTeltarelBarcode = reportPath.LastIndexOf("BarcodeReportTeltarel.rpt") > 0;
            // From toolPrint_Click normalType is true, so repeat is false there.
            bool repeat = !normalType;
            // PrintSerialNumber is copied onto each row, so a single setting value applies to the
            // whole batch.
            bool PrintSerialNumber = Properties.Settings.Default.PrintSerialNumber;
            List<PrintBarcodeRow> rowCollect = new List<PrintBarcodeRow>();
            // With RepeatFlag on, pageSize plays no part in building rows, and the number of
            // report rows equals the number of returned rows.
            if (Properties.Settings.Default.RepeatFlag)//重复条码
            {
                // Each returned code gets one report row with the same code in all four slots.
                for (int i = 0; i < barcodeSet.Tables[0].Rows.Count; i++)
                {
                    PrintBarcodeRow row = new PrintBarcodeRow();
                    row.PrintSerialNumber = PrintSerialNumber;
                    // All four ID fields share one string, and each later override reassigns all
                    // four together, so they stay equal in repeat mode.
                    row.ID1 = row.ID2 = row.ID3 = row.ID4 = barcodeSet.Tables[0].Rows[i][0].ToString();
                    row.Img1 = row.Img2 = row.Img3 = row.Img4 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID1, barcodeSet.Tables[0].Rows[i][7].ToString(), IsTeltarelBarcode, repeat));
                    // With customFlag 1, the product name is blank on every label.
                    row.ProductName1 = row.ProductName2 = row.ProductName3 = row.ProductName4 = customFlag == 1 ? "" : barcodeSet.Tables[0].Rows[i][1].ToString();
                    row.ProductCategoryName1 = row.ProductCategoryName2 = row.ProductCategoryName3 = row.ProductCategoryName4 = barcodeSet.Tables[0].Rows[i][2].ToString();
                    row.CustomerName1 = row.CustomerName2 = row.CustomerName3 = row.CustomerName4 = barcodeSet.Tables[0].Rows[i][3].ToString();
                    row.ServiceTel1 = row.ServiceTel2 = row.ServiceTel3 = row.ServiceTel4 = barcodeSet.Tables[0].Rows[i][4].ToString();
                    // Overrides run in a fixed order and later ones win: customer fields first,
                    // then the settings block, then the combined enterprise code, then 1539/1484,
                    // 2346 and 915.
                    if (Config.LoginUser.Customer == 480)
                    {
                        // 480 shows today's date in the service phone field.
                        row.ServiceTel1 = row.ServiceTel2 = row.ServiceTel3 = row.ServiceTel4 = DateTime.Now.ToString("yyyy-MM-dd");
                    }
                    if (Config.LoginUser.Customer == 346)
                    {
                        // Column 9 is printed as an integer, which drops leading zeros, so
                        // "000123" prints as "123". Non-numeric text throws.
                        row.PrintLeftString1 = row.PrintLeftString2 = row.PrintLeftString3 = row.PrintLeftString4 = Convert.ToInt32(barcodeSet.Tables[0].Rows[i][9]).ToString();
                    }
                    else if (Config.LoginUser.Customer == 949)
                    {
                        row.PrintLeftString1 = row.PrintLeftString2 = row.PrintLeftString3 = row.PrintLeftString4 = retailPrice + "元";
                    }
                    else
                    {
                        row.PrintLeftString1 = row.PrintLeftString2 = row.PrintLeftString3 = row.PrintLeftString4 = barcodeSet.Tables[0].Rows[i][5].ToString();
                    }
                    if (Config.LoginUser.Customer == 533)
                    {
                        // 533 prints today's date with the 日期 prefix instead of column 6.
                        row.PrintBottomString1 = row.PrintBottomString2 = row.PrintBottomString3 = row.PrintBottomString4 = string.Format("日期:{0}", DateTime.Now.ToString("yyyy-MM-dd"));
                    }
                    else if (Config.LoginUser.Customer == 390)
                    {
                        if (Properties.Settings.Default.ShowPrintDate)
                        {
                            // With ShowPrintDate on, 390 shows today's date, a '/', then column 8
                            // as returned. With it off, column 8 appears alone.
                            row.PrintBottomString1 = row.PrintBottomString2 = row.PrintBottomString3 = row.PrintBottomString4 = DateTime.Now.ToString("yyyy-MM-dd") + "/" + barcodeSet.Tables[0].Rows[i][8].ToString();
                        }
                        else
                        {
                            row.PrintBottomString1 = row.PrintBottomString2 = row.PrintBottomString3 = row.PrintBottomString4 = barcodeSet.Tables[0].Rows[i][8].ToString();
                        }
                    }
                    else
                    {
                        row.PrintBottomString1 = row.PrintBottomString2 = row.PrintBottomString3 = row.PrintBottomString4 = barcodeSet.Tables[0].Rows[i][6].ToString();
                    }
                    if (IsDateTimeFormated)
                    {
                        if (Properties.Settings.Default.ShowHeGeZhen)
                        {
                            // The fixed 合格证 text goes to slot 1 only. A non-empty custom text
                            // replaces all four slots.
                            row.PrintLeftString1 = "合格证";
                            if (!string.IsNullOrEmpty(Properties.Settings.Default.HeGeZhenCustomStr))
                            {
                                row.PrintLeftString1 = row.PrintLeftString2 = row.PrintLeftString3 = row.PrintLeftString4 = Properties.Settings.Default.HeGeZhenCustomStr;
                            }
                        }
                        if (Properties.Settings.Default.ShowProductDate)
                        {
                            // Column 8 must hold a date whenever ShowProductDate is on, because
                            // Convert.ToDateTime throws on DBNull or text it cannot parse. A
                            // non-empty OutFactoryCustomStr then replaces the date.
                            row.PrintBottomString1 = row.PrintBottomString2 = row.PrintBottomString3 = row.PrintBottomString4 = Convert.ToDateTime(barcodeSet.Tables[0].Rows[i][8]).ToString("yyyy-MM-dd");
                            if (!string.IsNullOrEmpty(Properties.Settings.Default.OutFactoryCustomStr))
                            {
                                row.PrintBottomString1 = row.PrintBottomString2 = row.PrintBottomString3 = row.PrintBottomString4 = Properties.Settings.Default.OutFactoryCustomStr;
                            }
                        }
                        // CustomStr3 replaces the customer name and CustomStr4 the category line.
                        // Each needs its Show flag on and a non-empty text.
                        if (Properties.Settings.Default.ShowCustom3 && !string.IsNullOrEmpty(Properties.Settings.Default.CustomStr3))
                        {
                            row.CustomerName1 = row.CustomerName2 = row.CustomerName3 = row.CustomerName4 = Properties.Settings.Default.CustomStr3;
                        }
                        if (Properties.Settings.Default.ShowCustom4 && !string.IsNullOrEmpty(Properties.Settings.Default.CustomStr4))
                        {
                            row.ProductCategoryName1 = row.ProductCategoryName2 = row.ProductCategoryName3 = row.ProductCategoryName4 = Properties.Settings.Default.CustomStr4;
                        }
                    }
                    // Config.LoginCustomer must be non-null here, or this test throws for every
                    // customer.
                    if (Config.LoginCustomer.EnableEnterpriseBarcode == 1)
                    {
                        // The printed ID becomes column 10 followed by column 9, e.g. "AB" +
                        // "0001" = "AB0001". The QR image built above keeps column 0.
                        var xp = barcodeSet.Tables[0].Rows[i][10].ToString() + barcodeSet.Tables[0].Rows[i][9].ToString();
                        row.ID1 = row.ID2 = row.ID3 = row.ID4 = xp;
                    }
                    // 1539 and 1484 get the combined code whether or not enterprise barcodes are
                    // enabled. When both tests pass, they write the same string.
                    if (Config.LoginUser.Customer==1539|| Config.LoginUser.Customer==1484)
                    {
                        var xp2= barcodeSet.Tables[0].Rows[i][10].ToString() + barcodeSet.Tables[0].Rows[i][9].ToString();
                        row.ID1 = row.ID2 = row.ID3 = row.ID4 = xp2;
                    }
                    if (Config.LoginUser.Customer == 2346)
                    {
                        // 2346 overwrites the settings block whatever the Show flags say, so empty
                        // custom strings print as empty.
                        row.PrintLeftString1 = row.PrintLeftString2 = row.PrintLeftString3 = row.PrintLeftString4 = Properties.Settings.Default.HeGeZhenCustomStr;
                        row.PrintBottomString1 = row.PrintBottomString2 = row.PrintBottomString3 = row.PrintBottomString4 = Properties.Settings.Default.OutFactoryCustomStr;
                        // Column 3 restores the customer name, undoing any CustomStr3 the settings
                        // block put there.
                        row.CustomerName1 = row.CustomerName2 = row.CustomerName3 = row.CustomerName4 = barcodeSet.Tables[0].Rows[i][3].ToString();
                        // For 2346, CustomStr3 moves to the service phone line instead.
                        row.ServiceTel1 = row.ServiceTel2 = row.ServiceTel3 =row.ServiceTel4 =  Properties.Settings.Default.CustomStr3;
                    }
                    // 915 moves the custom texts into other fields and changes slot 1 only.
                    if (Config.LoginUser.Customer == 915)
                    {
                        // These tests look only at the Show flags, not at whether the strings are
                        // empty, so an empty custom string blanks the field.
                        if (Properties.Settings.Default.ShowHeGeZhen)
                        {
                            row.ProductName1 = Properties.Settings.Default.HeGeZhenCustomStr;
                        }
                        if (Properties.Settings.Default.ShowProductDate)
                        {
                            row.PrintLeftString1 = Properties.Settings.Default.OutFactoryCustomStr;
                        }
                        if (Properties.Settings.Default.ShowCustom3)
                        {
                            row.CustomerName1 = Properties.Settings.Default.CustomStr3;
                        }
                        if (Properties.Settings.Default.ShowCustom4)
                        {
                            row.ProductCategoryName1 = Properties.Settings.Default.CustomStr4;
                        }
                    }
                    rowCollect.Add(row);
                }
            }
            else
            {
                // Non-repeat mode places pageSize returned rows per report row, and slot k reads
                // Rows[i + k] only while that row exists. Example: 5 rows at pageSize 2 give 3
                // report rows, the last with its left slot only. PageSize must be at least 1, or i
                // never advances.
                for (int i = 0; i < barcodeSet.Tables[0].Rows.Count; i += pageSize)
                {
                    PrintBarcodeRow row = new PrintBarcodeRow();
                    row.PrintSerialNumber = PrintSerialNumber;
                    if (pageSize > 0)
                    {
                        // Slot 1 reads Rows[i], the first code of each group of pageSize returned
                        // rows.
                        row.ID1 = barcodeSet.Tables[0].Rows[i][0].ToString();
                        row.Img1 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID1, barcodeSet.Tables[0].Rows[i][7].ToString(), IsTeltarelBarcode, repeat));
                        row.ProductName1 = customFlag == 1 ? "" : barcodeSet.Tables[0].Rows[i][1].ToString();
                        if (Config.LoginUser.Customer == 787)
                        {
                            // 787 runs at pageSize 1, which leaves slot 3 free to carry a linear
                            // barcode of column 9 beside the QR.
                            row.Img3 = qrCodeHelper.GetBarcode(barcodeSet.Tables[0].Rows[i][9].ToString());
                        }
                        else if (Config.LoginUser.Customer == 1121)
                        {
                            // 1121 also runs at pageSize 1. The combined code becomes both the
                            // slot 3 linear barcode and the printed ID.
                            var xp3 = barcodeSet.Tables[0].Rows[i][10].ToString() + barcodeSet.Tables[0].Rows[i][9].ToString();
                            // 1121's linear barcode comes from ZXingUtil.GetBarcode. 787 above
                            // uses BarcodeHelper.GetBarcode, and 1167 below uses
                            // BarcodeHelper.GenBarcodeImg.
                            row.Img3 = ZXingUtil.GetBarcode(xp3, true);
                            row.ID1 = xp3;
                        }
                        row.ProductCategoryName1 = barcodeSet.Tables[0].Rows[i][2].ToString();
                        row.CustomerName1 = barcodeSet.Tables[0].Rows[i][3].ToString();

                        row.ServiceTel1 = barcodeSet.Tables[0].Rows[i][4].ToString();

                        // 480's date replaces column 4 in slots 1 to 3 on this path. Slot 3 gets
                        // this rule as well as the enterprise code.
                        if (Config.LoginUser.Customer == 480)
                        {
                            row.ServiceTel1 = DateTime.Now.ToString("yyyy-MM-dd");
                        }
                        if (Config.LoginUser.Customer == 346)
                        {
                            row.PrintLeftString1 = Convert.ToInt32(barcodeSet.Tables[0].Rows[i][9]).ToString();
                        }
                        else if (Config.LoginUser.Customer == 949)
                        {
                            row.PrintLeftString1 = retailPrice + "元";
                        }
                        else
                        {
                            row.PrintLeftString1 = barcodeSet.Tables[0].Rows[i][5].ToString();
                        }
                        if (Config.LoginUser.Customer == 533)
                        {
                            row.PrintBottomString1 = string.Format("日期:{0}", DateTime.Now.ToString("yyyy-MM-dd"));
                        }
                        else if (Config.LoginUser.Customer == 390)
                        {
                            if (Properties.Settings.Default.ShowPrintDate)
                            {
                                row.PrintBottomString1 = DateTime.Now.ToString("yyyy-MM-dd") + "/" + barcodeSet.Tables[0].Rows[i][8].ToString();
                            }
                            else
                            {
                                row.PrintBottomString1 = barcodeSet.Tables[0].Rows[i][8].ToString();
                            }
                        }
                        else
                        {
                            row.PrintBottomString1 = barcodeSet.Tables[0].Rows[i][6].ToString();
                        }
                        if (IsDateTimeFormated)
                        {
                            if (Properties.Settings.Default.ShowHeGeZhen)
                            {
                                row.PrintLeftString1 = "合格证";
                                if (!string.IsNullOrEmpty(Properties.Settings.Default.HeGeZhenCustomStr))
                                {
                                    row.PrintLeftString1 = Properties.Settings.Default.HeGeZhenCustomStr;
                                }
                            }
                            if (Properties.Settings.Default.ShowProductDate)
                            {
                                // The date and custom-text overrides run per slot, so slot 1 and
                                // slot 2 can show different column 8 dates from their own rows.
                                row.PrintBottomString1 = Convert.ToDateTime(barcodeSet.Tables[0].Rows[i][8]).ToString("yyyy-MM-dd");
                                if (!string.IsNullOrEmpty(Properties.Settings.Default.OutFactoryCustomStr))
                                {
                                    row.PrintBottomString1 = Properties.Settings.Default.OutFactoryCustomStr;
                                }
                            }
                            if (Properties.Settings.Default.ShowCustom3 && !string.IsNullOrEmpty(Properties.Settings.Default.CustomStr3))
                            {
                                row.CustomerName1 = Properties.Settings.Default.CustomStr3;
                            }
                            if (Properties.Settings.Default.ShowCustom4 && !string.IsNullOrEmpty(Properties.Settings.Default.CustomStr4))
                            {
                                row.ProductCategoryName1 = Properties.Settings.Default.CustomStr4;
                            }
                        }
                        // 1167 runs at pageSize 1, so slots 2 to 4 are free. All three get the
                        // same linear barcode image of the combined code.
                        if (Config.LoginUser.Customer == 1167)
                        {
                            var xp3 = barcodeSet.Tables[0].Rows[i][10].ToString() + barcodeSet.Tables[0].Rows[i][9].ToString();
                            row.ID1 = xp3;
                            // GenBarcodeImg is asked for a 400 by 80 image, and Img1 keeps its QR.
                            row.Img2 = row.Img3 = row.Img4 = qrCodeHelper.GenBarcodeImg(xp3, 400, 80);
                        }
                        // This runs after 1167's block, so for 1167 with enterprise barcodes
                        // enabled both steps write the same combined code.
                        if (Config.LoginCustomer.EnableEnterpriseBarcode == 1)
                        {
                            var xp3 = barcodeSet.Tables[0].Rows[i][10].ToString() + barcodeSet.Tables[0].Rows[i][9].ToString();
                            row.ID1 = xp3;
                        }
                        if (Config.LoginUser.Customer == 1539 || Config.LoginUser.Customer == 1484)
                        {
                            var xp2 = barcodeSet.Tables[0].Rows[i][10].ToString() + barcodeSet.Tables[0].Rows[i][9].ToString();
                            row.ID1 = xp2;
                        }
                        if (Config.LoginUser.Customer == 2346)
                        {
                            row.PrintLeftString1 = Properties.Settings.Default.HeGeZhenCustomStr;
                            row.PrintBottomString1 = Properties.Settings.Default.OutFactoryCustomStr;
                            row.CustomerName1 = barcodeSet.Tables[0].Rows[i][3].ToString();
                            row.ServiceTel1 =  Properties.Settings.Default.CustomStr3;
                        }
                        if (Config.LoginUser.Customer == 915)
                        {
                            if (Properties.Settings.Default.ShowHeGeZhen)
                            {
                                row.ProductName1 = Properties.Settings.Default.HeGeZhenCustomStr;
                            }
                            if (Properties.Settings.Default.ShowProductDate)
                            {
                                row.PrintLeftString1 = Properties.Settings.Default.OutFactoryCustomStr;
                            }
                            if (Properties.Settings.Default.ShowCustom3)
                            {
                                row.CustomerName1 = Properties.Settings.Default.CustomStr3;
                            }
                            if (Properties.Settings.Default.ShowCustom4)
                            {
                                row.ProductCategoryName1 = Properties.Settings.Default.CustomStr4;
                            }
                        }
                    }
                    // Slots 2 to 4 repeat slot 1's rules for their own row, but with fewer
                    // overrides the further right they are.
                    if (pageSize > 1 && i + 1 < barcodeSet.Tables[0].Rows.Count)
                    {
                        row.ID2 = barcodeSet.Tables[0].Rows[i + 1][0].ToString();
                        // Slot 2's QR uses columns 0 and 7 of Rows[i + 1], with the same flags as
                        // slot 1.
                        row.Img2 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID2, barcodeSet.Tables[0].Rows[i + 1][7].ToString(), IsTeltarelBarcode, repeat));
                        row.ProductName2 = customFlag == 1 ? "" : barcodeSet.Tables[0].Rows[i + 1][1].ToString();
                        row.ProductCategoryName2 = barcodeSet.Tables[0].Rows[i + 1][2].ToString();
                        row.CustomerName2 = barcodeSet.Tables[0].Rows[i + 1][3].ToString();
                        row.ServiceTel2 = barcodeSet.Tables[0].Rows[i + 1][4].ToString();
                        if (Config.LoginUser.Customer == 480)
                        {
                            row.ServiceTel2 = DateTime.Now.ToString("yyyy-MM-dd");
                        }
                        // For 346, column 9 of slot 2's row must be numeric as well.
                        if (Config.LoginUser.Customer == 346)
                        {
                            row.PrintLeftString2 = Convert.ToInt32(barcodeSet.Tables[0].Rows[i + 1][9]).ToString();
                        }
                        else if (Config.LoginUser.Customer == 949)
                        {
                            row.PrintLeftString2 = retailPrice + "元";
                        }
                        else
                        {
                            row.PrintLeftString2 = barcodeSet.Tables[0].Rows[i + 1][5].ToString();
                        }
                        if (Config.LoginUser.Customer == 533)
                        {
                            row.PrintBottomString2 = string.Format("日期:{0}", DateTime.Now.ToString("yyyy-MM-dd"));
                        }
                        else if (Config.LoginUser.Customer == 390)
                        {
                            if (Properties.Settings.Default.ShowPrintDate)
                            {
                                row.PrintBottomString2 = DateTime.Now.ToString("yyyy-MM-dd") + "/" + barcodeSet.Tables[0].Rows[i + 1][8].ToString();
                            }
                            else
                            {
                                row.PrintBottomString2 = barcodeSet.Tables[0].Rows[i + 1][8].ToString();
                            }
                        }
                        else
                        {
                            row.PrintBottomString2 = barcodeSet.Tables[0].Rows[i + 1][6].ToString();
                        }
                        if (IsDateTimeFormated)
                        {
                            if (Properties.Settings.Default.ShowHeGeZhen)
                            {
                                row.PrintLeftString2 = "合格证";
                                if (!string.IsNullOrEmpty(Properties.Settings.Default.HeGeZhenCustomStr))
                                {
                                    row.PrintLeftString2 = Properties.Settings.Default.HeGeZhenCustomStr;
                                }
                            }
                            if (Properties.Settings.Default.ShowProductDate)
                            {
                                row.PrintBottomString2 = Convert.ToDateTime(barcodeSet.Tables[0].Rows[i + 1][8]).ToString("yyyy-MM-dd");
                                if (!string.IsNullOrEmpty(Properties.Settings.Default.OutFactoryCustomStr))
                                {
                                    row.PrintBottomString2 = Properties.Settings.Default.OutFactoryCustomStr;
                                }
                            }
                            if (Properties.Settings.Default.ShowCustom3 && !string.IsNullOrEmpty(Properties.Settings.Default.CustomStr3))
                            {
                                row.CustomerName2 = Properties.Settings.Default.CustomStr3;
                            }
                            if (Properties.Settings.Default.ShowCustom4 && !string.IsNullOrEmpty(Properties.Settings.Default.CustomStr4))
                            {
                                row.ProductCategoryName2 = Properties.Settings.Default.CustomStr4;
                            }
                        }
                        if (Config.LoginCustomer.EnableEnterpriseBarcode == 1)
                        {
                            var xp = barcodeSet.Tables[0].Rows[i + 1][10].ToString() + barcodeSet.Tables[0].Rows[i + 1][9].ToString();
                            row.ID2 = xp;
                        }
                        if (Config.LoginUser.Customer == 1539 || Config.LoginUser.Customer == 1484)
                        {
                            var xp2 = barcodeSet.Tables[0].Rows[i + 1][10].ToString() + barcodeSet.Tables[0].Rows[i + 1][9].ToString();
                            row.ID2 = xp2;
                        }
                        // 2346's overrides reach slots 1 and 2 only. At a pageSize of 2 or less,
                        // that covers every filled slot.
                        if (Config.LoginUser.Customer == 2346)
                        {
                            row.PrintLeftString2 = Properties.Settings.Default.HeGeZhenCustomStr;
                            row.PrintBottomString2 = Properties.Settings.Default.OutFactoryCustomStr;
                            row.CustomerName2 = barcodeSet.Tables[0].Rows[i + 1][3].ToString();
                            row.ServiceTel2 = Properties.Settings.Default.CustomStr3;
                        }
                    }
                    // Slot 3 takes only the enterprise-code override. The customer and settings
                    // overrides apply to slots 1 and 2.
                    if (pageSize > 2 && i + 2 < barcodeSet.Tables[0].Rows.Count)
                    {
                        row.ID3 = barcodeSet.Tables[0].Rows[i + 2][0].ToString();
                        row.Img3 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID3, barcodeSet.Tables[0].Rows[i + 2][7].ToString(), IsTeltarelBarcode, repeat));
                        row.ProductName3 = customFlag == 1 ? "" : barcodeSet.Tables[0].Rows[i + 2][1].ToString();
                        row.ProductCategoryName3 = barcodeSet.Tables[0].Rows[i + 2][2].ToString();
                        row.CustomerName3 = barcodeSet.Tables[0].Rows[i + 2][3].ToString();
                        row.ServiceTel3 = barcodeSet.Tables[0].Rows[i + 2][4].ToString();
                        if (Config.LoginUser.Customer == 480)
                        {
                            row.ServiceTel3 = DateTime.Now.ToString("yyyy-MM-dd");
                        }
                        row.PrintLeftString3 = barcodeSet.Tables[0].Rows[i + 2][5].ToString();
                        row.PrintBottomString3 = barcodeSet.Tables[0].Rows[i + 2][6].ToString();
                        if (Config.LoginCustomer.EnableEnterpriseBarcode == 1)
                        {
                            var xp = barcodeSet.Tables[0].Rows[i + 2][10].ToString() + barcodeSet.Tables[0].Rows[i + 2][9].ToString();
                            row.ID3 = xp;
                        }
                    }
                    // Slot 4 gets only its ID and QR image, and its text fields stay empty.
                    if (pageSize > 3 && i + 3 < barcodeSet.Tables[0].Rows.Count)
                    {
                        row.ID4 = barcodeSet.Tables[0].Rows[i + 3][0].ToString();
                        row.Img4 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID4, barcodeSet.Tables[0].Rows[i + 3][7].ToString(), IsTeltarelBarcode, repeat));
                    }
                    rowCollect.Add(row);
                }
            }
            PrintBarcodeFrm frm = new PrintBarcodeFrm();
            frm.PrintBarcodeRows = rowCollect;
            frm.reportPath = reportPath;
            frm.ShowDialog();
        }

        /// <summary>
        /// Finds the row through CurrentCell, unlike the print handlers, which use
        /// SelectedCells[0], and parses the ID column as long rather than int.
        /// </summary>
        private void btnBarcode_Click(object sender, EventArgs e)
        {
            // CurrentCell is null when no cell is current, for example on an empty grid, and the
            // handler then returns.
            if (dgvBasicData.CurrentCell == null)
            {
                return;
            }
            if (dgvBasicData.CurrentCell.RowIndex < 0 || dgvBasicData.CurrentCell.RowIndex > dgvBasicData.RowCount - 1)
            {
                return;
            }
            int currentSelectIndex = dgvBasicData.CurrentCell.RowIndex;
            long orderID = 0;
            if (!long.TryParse(dgvBasicData["ID", currentSelectIndex].Value.ToString(), out orderID))
            {
                MessageBoxEx.Show("销售单号没有被传入！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Adding a model happens on the website page shown inside WebForm.
        /// </summary>
        protected override void toolIncrease_Click(object sender, EventArgs e)
        {
            WebForm frm = new WebForm();
            // Opens the model editor from WebSite.BaseUrl in a modal WebForm. The grid is not
            // reloaded afterwards.
            string url= string.Format("{0}/BaseInfo/ProductModelEdit.aspx?IsDialogModel=true",WebSite.BaseUrl);
            frm.url = url;
            frm.ShowDialog();
        }

        /// <summary>
        /// Finds the row through CurrentCell, like btnBarcode_Click, and parses the ID column with
        /// the same int.TryParse as the print handlers.
        /// </summary>
        protected override void toolModify_Click(object sender, EventArgs e)
        {
            if (dgvBasicData.CurrentCell == null)
            {
                return;
            }
            if (dgvBasicData.CurrentCell.RowIndex < 0 || dgvBasicData.CurrentCell.RowIndex > dgvBasicData.RowCount - 1)
            {
                return;
            }
            int currentSelectIndex = dgvBasicData.CurrentCell.RowIndex;
            int ProductModelID = 0;
            if (!int.TryParse(dgvBasicData["ID", currentSelectIndex].Value.ToString(), out ProductModelID))
            {
                MessageBoxEx.Show("没有选中产品型号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Edits the selected model in the same page, passing its ID as _id.
            string url = string.Format("{0}/BaseInfo/ProductModelEdit.aspx?_id={1}&IsDialogModel=true", WebSite.BaseUrl,ProductModelID);
            WebForm frm = new WebForm();
            frm.url = url;
            frm.ShowDialog();
        }

        protected override void toolRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the full list and reapplies the column layout, dropping any filter set by
            // btnQuery_Click.
            BindData();
        }

        /// <summary>
        /// Prints from a spreadsheet without looking at the grid selection.
        /// PrintBarcode.Import.Excel reads the file into OrderDetail items.
        /// </summary>
        private void btnPrintFromExcel_Click(object sender, EventArgs e)
        {
            var dia = new OpenFileDialog();
            // The filter defaults to .xls but lets any file through.
            dia.DefaultExt = "*.xls";
            dia.Filter = "Excel文件|*.xls|全部文件|*.*";
            dia.Title = "请选择打印Excel数据文件";

            if (dia.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            var e1 = new PrintBarcode.Import.Excel();
            try
            {
                List<PrintBarcode.Models.OrderDetail> orderDetail = e1.Read(dia.FileName);
                PrintBarcode.PrintFromExcelForm frmPrint = new PrintFromExcelForm();
                frmPrint.order = orderDetail;
                frmPrint.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any exception from reading or printing the file is shown as its message and not
                // rethrown.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The import dialog is global::Tools.ProductModelImportForm, in a different namespace from
        /// the PrintBarcode.Tools types used elsewhere in this form.
        /// </summary>
        private void btnProductModelImport_Click(object sender, EventArgs e)
        {
            global::Tools.ProductModelImportForm frm = new global::Tools.ProductModelImportForm();
            frm.ShowDialog();
            // Rebinds after the import dialog closes, whatever it returned, so newly imported
            // models show up.
            BindData();
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Filters by the text in tbFind. Unlike BindData, it does not refresh
            // Config.LoginCustomer.
            DataSet ds = ss.GetProductModelList2(Config.LoginUser.ID, tbFind.Text);
            if (ds == null)
            {
                MessageBox.Show("获取数据失败！可能没有二维码打印权限");
                return;
            }
            // The filtered table replaces the grid's source and the layout is reapplied, so
            // GetProductModelList2 must return every column SetdgvBasicDataWidth names.
            dgvBasicData.DataSource = ds.Tables[0];
            SetdgvBasicDataWidth(dgvBasicData);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens the barcode export dialog, and no grid row is read.
        /// </summary>
        private void btnExportBarcode_Click(object sender, EventArgs e)
        {
            ExportBarcodeForm form = new ExportBarcodeForm();
            form.ShowDialog();
        }

        /// <summary>
        /// Opens the pack-code export dialog, and no grid row is read.
        /// </summary>
        private void btnExportPackBarcode_Click(object sender, EventArgs e)
        {
            ExportPackBarcodeForm frm = new ExportPackBarcodeForm();
            frm.ShowDialog();

        }

        /// <summary>
        /// Clothing labels. The server returns one code per label plus garment data shared by all
        /// of them. Each code becomes one dress row whose QR is built from the code alone.
        /// </summary>
        private void btnPrintDress_Click(object sender, EventArgs e)
        {
            if (dgvBasicData.SelectedCells == null)
            {
                return;
            }
            if (dgvBasicData.SelectedCells.Count <= 0 || dgvBasicData.SelectedCells[0].RowIndex < 0 || dgvBasicData.CurrentCell.RowIndex > dgvBasicData.RowCount - 1)
            {
                return;
            }
            int currentSelectIndex = dgvBasicData.SelectedCells[0].RowIndex;
            int ProductModelID = 0;
            if (!int.TryParse(dgvBasicData["ID", currentSelectIndex].Value.ToString(), out ProductModelID))
            {
                MessageBoxEx.Show("没有选中产品型号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The dialog shows the model and category names and exposes its choices as fields,
            // read below only after OK.
            DressPrintNumberForm form = new DressPrintNumberForm();

            string productCategoryName = dgvBasicData["ProductCategoryName", currentSelectIndex].Value.ToString();
            form.lblProductModel.Text = dgvBasicData["ProductModelName", currentSelectIndex].Value.ToString();
            form.lblProductName.Text = productCategoryName;
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Here the print options come from the dialog's fields, not from Settings.
            int pntNumber = form.printCount;
            string DressSize = form.dressSize;
            string DressSizeShortName = form.dressSizeShortName;
            // DisplayHeGeZhen is not stored per row. It goes to PrintBarcodeFrm as one switch for
            // the whole report.
            bool DisplayHeGeZhen = form.displayHeGeZhen;
            bool DisplayShortName = form.displayShortName;


            PrintBarcode.BrisaVel.Service ss = new Tools.VALSAREXWebService();

            // PrintDress takes only the label count and the model ID, and no sale address or user
            // name is sent.
            var result = ss.PrintDress(pntNumber, ProductModelID);
            if (result == null)
            {
                MessageBox.Show("打印请求失败！");
                return;
            }
            if (result.error != 0)
            {
                MessageBox.Show(result.message);
                return;
            }

            // The same report file is used for every customer on this path.
            string reportPath = Application.StartupPath + "\\Reports\\NewStyle\\DressReport.rpt";
            List<PrintDressRow> rowCollect = new List<PrintDressRow>();
            BarcodeHelper qrCodeHelper = new BarcodeHelper();
            var dressModel = result.DressModel;
            // Rows follow the order of result.Barcodes, and the QR image is the only field that
            // differs between rows.
            foreach (var ID in result.Barcodes)
            {
                PrintDressRow row = new PrintDressRow();
                row.ProductNumber1 = dressModel.ProductNumber;
                // ProductModelName1 gets the category name read from the grid, not the model name
                // shown in the dialog.
                row.ProductModelName1 = productCategoryName;
                row.DressSize1 = DressSize;
                // The short size name is set only when the dialog asked for it, and otherwise
                // stays unset.
                if (DisplayShortName)
                {
                    row.DressSizeShortName1 = DressSizeShortName;
                }
                row.Std1 = dressModel.Std;
                row.SafeType1 = dressModel.SafeType;
                row.Grade1 = dressModel.Grade;
                row.Checker1 = dressModel.Checker;
                row.Element1 = dressModel.Element;
                row.PriceTitle1 = dressModel.PriceTitle;
                row.Price1 = dressModel.Price;
                row.Remark1 = dressModel.Remark;
                // The QR is built from the code with an empty second part, where other paths pass
                // column 7.
                row.QRCodeImg1 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(ID, "", false, false));
                rowCollect.Add(row);
            }

            // Optional garment fields are hidden on the report when the server left them empty.
            // DisplayProductNumber comes from the garment data itself.
            PrintBarcodeFrm frm = new PrintBarcodeFrm()
            {
                reportPath = reportPath,
                PrintDressRows = rowCollect,
                DisplayProductNumber = dressModel.DisplayProductNumber,
                DisplayStd = !string.IsNullOrEmpty(dressModel.Std),
                DisplaySafeType = !string.IsNullOrEmpty(dressModel.SafeType),
                DisplayGrade = !string.IsNullOrEmpty(dressModel.Grade),
                DisplayChecker = !string.IsNullOrEmpty(dressModel.Checker),
                DisplayElement = !string.IsNullOrEmpty(dressModel.Element),
                DisplayHeGeZhen = DisplayHeGeZhen,
            };
            frm.ShowDialog();
            // Setting DialogResult closes this form when it was opened with ShowDialog.
            base.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Prints copies of one existing code typed by the user. Every label reads Rows[0] of the
        /// server's answer, PrintBarcodeNumber times.
        /// </summary>
        private void btnSingleBarcode_Click(object sender, EventArgs e)
        {
            PrintSingleBarcodeForm frm = new PrintSingleBarcodeForm();
            if (frm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The copy count comes from PrintBarcodeNumber in Settings, and the dialog supplies
            // only the code text.
            int pntNumber = Properties.Settings.Default.PrintBarcodeNumber;
            int saleAddressID = Properties.Settings.Default.SaleAddressID;
            string saleAddressName = Properties.Settings.Default.SaleAddressName;
            string barcode = frm.txtBarcode.Text;
            PrintBarcode.BrisaVel.Service ss = new Tools.VALSAREXWebService();
            // The typed code is sent with the customer ID. .Value throws InvalidOperationException
            // if the user has no customer.
            var result = ss.PrintProductNew(barcode, Config.LoginUser.Customer.Value);
            if (result == null)
            {
                MessageBox.Show("打印请求失败！");
                return;
            }
            if (result.error != 0)
            {
                MessageBox.Show(result.message);
                return;
            }
            DataSet barcodeSet = result.dataset;
            int pageSize = 2;

            string reportPath = null;
            // Here the PageSize setting is the starting value, so 530 and the settings-driven
            // branches use it, whereas in PrintStdLabel 530 keeps 2.
            pageSize = Properties.Settings.Default.PageSize;
            // The report choice follows PrintStdLabel's rules in shorter form, with customer 128
            // added as its own single-column case.
            if (Config.LoginUser.Customer == 345 || Config.LoginUser.Customer == 463 || Config.LoginUser.Customer == 483)
            {
                pageSize = 3;
                reportPath = Application.StartupPath + "\\Reports\\BarReport_3OnlyQR.rpt";
            }
            else if (Config.LoginUser.Customer == 164)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\Models\\BarcodeReport{0}.rpt", Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 533)
            {
                pageSize = 2;
                reportPath = Application.StartupPath + string.Format("\\Reports\\Models\\BarcodeReport_{0}.rpt", 128);
            }
            else if (Config.LoginUser.Customer == 128)
            {
                // 128 is single-column here, whatever PageSize says. In PrintStdLabel it follows
                // the PageSize setting.
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\Models\\BarcodeReport1_Only_{0}.rpt", 128);
            }
            else if (Config.LoginUser.Customer == 949)
            {
                pageSize = Properties.Settings.Default.PageSize;
                // 949 uses the file without the _s suffix here, such as BarcodeReport2_949.rpt.
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 1065)
            {
                pageSize = 2;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 787)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 530)
            {
                if ("".Contains("方代"))
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}_fdai.rpt", pageSize, Config.LoginUser.Customer.Value);
                }
                else
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}_fde.rpt", pageSize, Config.LoginUser.Customer.Value);
                }
            }
            else if (Config.LoginUser.Customer == 1167)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 1121)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 1539)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 1566)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Properties.Settings.Default.ShowOnlyQRCode)
            {
                // Only 1170 has a QR-only file of its own on this path, so 2374 and 2197 use the
                // generic QR-only file.
                if (pageSize == 1 && Config.LoginUser.Customer == 1170)
                {
                    reportPath = Application.StartupPath + "\\Reports\\NewStyle\\BarcodeReport1170OnlyQR.rpt";
                }
                else
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}OnlyQR.rpt", pageSize);
                }
            }
            else
            {
                // 2371 and 2390 have no case on this path and use the generic file.
                if (pageSize == 2 && Config.LoginUser.Customer == 192)
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_192.rpt", pageSize);
                }
                else if (pageSize == 2 && Config.LoginUser.Customer == 858)
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_858.rpt", pageSize);
                }
                else if (pageSize <= 2 && Config.LoginUser.Customer == 2346)
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{1}_{0}.rpt", 2346, pageSize);
                }
                else
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}.rpt", pageSize);
                }
            }
            BarcodeHelper qrCodeHelper = new BarcodeHelper();
            if (Config.LoginUser.Customer == 949)
            {
                qrCodeHelper.setLogoPath(string.Format("{0}\\Images\\qrcode\\logo_949.png", Application.StartupPath));
            }
            bool IsTeltarelBarcode = reportPath.LastIndexOf("BarcodeReportTeltarel.rpt") > 0;
            bool PrintSerialNumber = Properties.Settings.Default.PrintSerialNumber;
            List<PrintBarcodeRow> rowCollect = new List<PrintBarcodeRow>();
            // Repeat mode gives PrintBarcodeNumber report rows with four copies each. Otherwise
            // the same number of labels is spread pageSize per row. Example: 5 copies at pageSize
            // 2 give 3 rows in normal mode and 5 rows in repeat mode.
            if (Properties.Settings.Default.RepeatFlag)//重复条码
            {
                // Every label reads Rows[0], so one returned row is enough and every copy shows
                // the same code.
                for (int i = 0; i < pntNumber; i++)
                {
                    PrintBarcodeRow row = new PrintBarcodeRow();
                    row.PrintSerialNumber = PrintSerialNumber;
                    row.ID1 = row.ID2 = row.ID3 = row.ID4 = barcodeSet.Tables[0].Rows[0][0].ToString();
                    row.Img1 = row.Img2 = row.Img3 = row.Img4 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID1, barcodeSet.Tables[0].Rows[0][7].ToString(), false, false));
                    row.ProductName1 = row.ProductName2 = row.ProductName3 = row.ProductName4 = barcodeSet.Tables[0].Rows[0][1].ToString();
                    row.ProductCategoryName1 = row.ProductCategoryName2 = row.ProductCategoryName3 = row.ProductCategoryName4 = barcodeSet.Tables[0].Rows[0][2].ToString();
                    row.CustomerName1 = row.CustomerName2 = row.CustomerName3 = row.CustomerName4 = barcodeSet.Tables[0].Rows[0][3].ToString();
                    row.ServiceTel1 = row.ServiceTel2 = row.ServiceTel3 = row.ServiceTel4 = barcodeSet.Tables[0].Rows[0][4].ToString();
                    row.PrintLeftString1 = row.PrintLeftString2 = row.PrintLeftString3 = row.PrintLeftString4 = barcodeSet.Tables[0].Rows[0][5].ToString();
                    row.PrintBottomString1 = row.PrintBottomString2 = row.PrintBottomString3 = row.PrintBottomString4 = barcodeSet.Tables[0].Rows[0][6].ToString();
                    // These overrides do not check IsDateTimeFormated, so customers excluded from
                    // them in PrintStdLabel still get them here.
                    if (Properties.Settings.Default.ShowHeGeZhen)
                    {
                        row.PrintLeftString1 = "合格证";
                        if (!string.IsNullOrEmpty(Properties.Settings.Default.HeGeZhenCustomStr))
                        {
                            row.PrintLeftString1 = row.PrintLeftString2 = row.PrintLeftString3 = row.PrintLeftString4 = Properties.Settings.Default.HeGeZhenCustomStr;
                        }
                    }
                    if (Properties.Settings.Default.ShowProductDate)
                    {
                        row.PrintBottomString1 = row.PrintBottomString2 = row.PrintBottomString3 = row.PrintBottomString4 = Convert.ToDateTime(barcodeSet.Tables[0].Rows[0][8]).ToString("yyyy-MM-dd");
                        if (!string.IsNullOrEmpty(Properties.Settings.Default.OutFactoryCustomStr))
                        {
                            row.PrintBottomString1 = row.PrintBottomString2 = row.PrintBottomString3 = row.PrintBottomString4 = Properties.Settings.Default.OutFactoryCustomStr;
                        }
                    }
                    if (Config.LoginCustomer.EnableEnterpriseBarcode == 1)
                    {
                        var xp = barcodeSet.Tables[0].Rows[0][10].ToString() + barcodeSet.Tables[0].Rows[0][9].ToString();
                        row.ID1 = row.ID2 = row.ID3 = row.ID4 = xp;
                    }
                    if (Config.LoginUser.Customer == 2346)
                    {
                        row.PrintLeftString1 = row.PrintLeftString2 = row.PrintLeftString3 = row.PrintLeftString4 = Properties.Settings.Default.HeGeZhenCustomStr;
                        row.PrintBottomString1 = row.PrintBottomString2 = row.PrintBottomString3 = row.PrintBottomString4 = Properties.Settings.Default.OutFactoryCustomStr;
                        row.CustomerName1 = row.CustomerName2 = row.CustomerName3 = row.CustomerName4 = barcodeSet.Tables[0].Rows[0][3].ToString();
                        row.ServiceTel1 = row.ServiceTel2 = row.ServiceTel3 = row.ServiceTel4 = Properties.Settings.Default.CustomStr3;
                    }
                    rowCollect.Add(row);
                }
            }
            else
            {
                // PageSize must be at least 1, or i never advances.
                for (int i = 0; i < pntNumber; i += pageSize)
                {
                    PrintBarcodeRow row = new PrintBarcodeRow();
                    row.PrintSerialNumber = PrintSerialNumber;
                    if (pageSize > 0)
                    {
                        // Every slot of every row copies Rows[0]. pageSize and the remaining count
                        // only decide how many slots are filled.
                        row.ID1 = barcodeSet.Tables[0].Rows[0][0].ToString();
                        row.Img1 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID1, barcodeSet.Tables[0].Rows[0][7].ToString(), false, false));
                        row.ProductName1 = barcodeSet.Tables[0].Rows[0][1].ToString();
                        row.ProductCategoryName1 = barcodeSet.Tables[0].Rows[0][2].ToString();
                        row.CustomerName1 = barcodeSet.Tables[0].Rows[0][3].ToString();
                        row.ServiceTel1 = barcodeSet.Tables[0].Rows[0][4].ToString();
                        row.PrintBottomString1 = barcodeSet.Tables[0].Rows[0][6].ToString();

                        if (Properties.Settings.Default.ShowHeGeZhen)
                        {
                            row.PrintLeftString1 = "合格证";
                            if (!string.IsNullOrEmpty(Properties.Settings.Default.HeGeZhenCustomStr))
                            {
                                row.PrintLeftString1 = Properties.Settings.Default.HeGeZhenCustomStr;
                            }
                        }
                        if (Properties.Settings.Default.ShowProductDate)
                        {
                            row.PrintBottomString1 = Convert.ToDateTime(barcodeSet.Tables[0].Rows[0][8]).ToString("yyyy-MM-dd");
                            if (!string.IsNullOrEmpty(Properties.Settings.Default.OutFactoryCustomStr))
                            {
                                row.PrintBottomString1 = Properties.Settings.Default.OutFactoryCustomStr;
                            }
                        }
                        if (Config.LoginCustomer.EnableEnterpriseBarcode == 1)
                        {
                            var xp = barcodeSet.Tables[0].Rows[0][10].ToString() + barcodeSet.Tables[0].Rows[0][9].ToString();
                            row.ID1 = xp;
                        }
                        if (Config.LoginUser.Customer == 2346)
                        {
                            row.PrintLeftString1 = Properties.Settings.Default.HeGeZhenCustomStr;
                            row.PrintBottomString1 = Properties.Settings.Default.OutFactoryCustomStr;
                            row.CustomerName1 = barcodeSet.Tables[0].Rows[0][3].ToString();
                            row.ServiceTel1 = Properties.Settings.Default.CustomStr3;
                        }
                    }
                    if (pageSize > 1 && i + 1 < pntNumber)
                    {
                        row.ID2 = barcodeSet.Tables[0].Rows[0][0].ToString();
                        row.Img2 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID2, barcodeSet.Tables[0].Rows[0][7].ToString(), false, false));
                        row.ProductName2 = barcodeSet.Tables[0].Rows[0][1].ToString();
                        row.ProductCategoryName2 = barcodeSet.Tables[0].Rows[0][2].ToString();
                        row.CustomerName2 = barcodeSet.Tables[0].Rows[0][3].ToString();
                        row.ServiceTel2 = barcodeSet.Tables[0].Rows[0][4].ToString();
                        row.PrintBottomString2 = barcodeSet.Tables[0].Rows[0][6].ToString();

                        if (Properties.Settings.Default.ShowHeGeZhen)
                        {
                            row.PrintLeftString2 = "合格证";
                            if (!string.IsNullOrEmpty(Properties.Settings.Default.HeGeZhenCustomStr))
                            {
                                row.PrintLeftString2 = Properties.Settings.Default.HeGeZhenCustomStr;
                            }
                        }
                        if (Properties.Settings.Default.ShowProductDate)
                        {
                            row.PrintBottomString2 = Convert.ToDateTime(barcodeSet.Tables[0].Rows[0][8]).ToString("yyyy-MM-dd");
                            if (!string.IsNullOrEmpty(Properties.Settings.Default.OutFactoryCustomStr))
                            {
                                row.PrintBottomString2 = Properties.Settings.Default.OutFactoryCustomStr;
                            }
                        }
                        if (Config.LoginCustomer.EnableEnterpriseBarcode == 1)
                        {
                            var xp = barcodeSet.Tables[0].Rows[0][10].ToString() + barcodeSet.Tables[0].Rows[0][9].ToString();
                            row.ID2 = xp;
                        }
                        if (Config.LoginUser.Customer == 2346)
                        {
                            row.PrintLeftString2 = Properties.Settings.Default.HeGeZhenCustomStr;
                            row.PrintBottomString2 = Properties.Settings.Default.OutFactoryCustomStr;
                            row.CustomerName2 = barcodeSet.Tables[0].Rows[0][3].ToString();
                            row.ServiceTel2 = Properties.Settings.Default.CustomStr3;
                        }
                    }
                    // Slot 3 takes columns 5 and 6 without the 合格证 and date overrides, but it does
                    // take the enterprise code.
                    if (pageSize > 2 && i + 2 < pntNumber)
                    {
                        row.ID3 = barcodeSet.Tables[0].Rows[0][0].ToString();
                        row.Img3 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID3, barcodeSet.Tables[0].Rows[0][7].ToString(), false, false));
                        row.ProductName3 = barcodeSet.Tables[0].Rows[0][1].ToString();
                        row.ProductCategoryName3 = barcodeSet.Tables[0].Rows[0][2].ToString();
                        row.CustomerName3 = barcodeSet.Tables[0].Rows[0][3].ToString();
                        row.ServiceTel3 = barcodeSet.Tables[0].Rows[0][4].ToString();
                        row.PrintLeftString3 = barcodeSet.Tables[0].Rows[0][5].ToString();
                        row.PrintBottomString3 = barcodeSet.Tables[0].Rows[0][6].ToString();

                        if (Config.LoginCustomer.EnableEnterpriseBarcode == 1)
                        {
                            var xp = barcodeSet.Tables[0].Rows[0][10].ToString() + barcodeSet.Tables[0].Rows[0][9].ToString();
                            row.ID3 = xp;
                        }
                    }
                    if (pageSize > 3 && i + 3 < pntNumber)
                    {
                        row.ID4 = barcodeSet.Tables[0].Rows[0][0].ToString();
                        row.Img4 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID4, barcodeSet.Tables[0].Rows[0][7].ToString(), false, false));
                    }
                    rowCollect.Add(row);
                }
            }
            PrintBarcodeFrm frm1 = new PrintBarcodeFrm();
            frm1.PrintBarcodeRows = rowCollect;
            frm1.reportPath = reportPath;
            frm1.ShowDialog();
        }

        /// <summary>
        /// Prints codes whose serial numbers come from an Excel sheet chosen in the dialog. The
        /// server registers them and returns the print data.
        /// </summary>
        private void btnImportBarcode_Click(object sender, EventArgs e)
        {
            if (dgvBasicData.SelectedCells == null)
            {
                return;
            }
            if (dgvBasicData.SelectedCells.Count <= 0 || dgvBasicData.SelectedCells[0].RowIndex < 0 || dgvBasicData.CurrentCell.RowIndex > dgvBasicData.RowCount - 1)
            {
                return;
            }
            int currentSelectIndex = dgvBasicData.SelectedCells[0].RowIndex;
            int ProductModelID = 0;
            if (!int.TryParse(dgvBasicData["ID", currentSelectIndex].Value.ToString(), out ProductModelID))
            {
                MessageBoxEx.Show("没有选中产品型号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The chosen file name is read back from form.excelFileName after OK.
            ImportBarcodePrintForm form = new ImportBarcodePrintForm();
            form.lblName.Text = dgvBasicData["ProductModelName", currentSelectIndex].Value.ToString();
            form.lblProductCategoryName.Text = dgvBasicData["ProductCategoryName", currentSelectIndex].Value.ToString();
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            var ep = new NPOIExcelHelper(form.excelFileName);
            // A null or empty table falls through to the 'nothing to import' message below.
            DataTable dt = ep.ExcelToDataTable("", false);
            List<string> serialNumberList = new List<string>();//用于存放序列号
            // '~' joins the serial with columns 1 to 3 into one string per row for the upload.
            char cutString = '~';
            //存放EXCEL中的序列号成一个数组
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    var serialNumberStr = dr[0].ToString().Trim();
                    // A sheet wider than one column needs at least four columns, because columns 1
                    // to 3 are read directly and a narrower row throws. Rows with an empty first
                    // cell are skipped. Each remaining row becomes "serial~col1~col2~col3", e.g.
                    // "S01~P~L~M".
                    if (dr.ItemArray.Length > 1)
                    {
                        if (!string.IsNullOrEmpty(serialNumberStr))
                        {
                            var xPrintCode = dr[1].ToString().Trim();
                            var xLabelCode = dr[2].ToString().Trim();
                            var xProductModelCode = dr[3].ToString().Trim();
                            serialNumberList.Add(serialNumberStr + cutString + xPrintCode + cutString + xLabelCode + cutString + xProductModelCode);
                        }
                    }
                    else
                    {
                        // Single-column sheets keep every row, blank ones included.
                        serialNumberList.Add(serialNumberStr);
                    }

                }
            }
            if (serialNumberList.Count == 0)
            {
                MessageBoxEx.Show("没有需要导入的数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Cursor.Current = Cursors.Default;
                return;
            }
            // Rows are read by index up to this count, so the server must return one row per
            // uploaded entry, in order.
            int pntNumber = serialNumberList.Count;
            //向服务器发送序列号新建和打印请求
            PrintBarcode.Tools.VALSAREXWebService client = new PrintBarcode.Tools.VALSAREXWebService();
            // This is the same upload call the 2437 path uses. Here the array holds the joined
            // strings or the plain serials.
            var result = client.UploadOutCodeFromExcel(Config.LoginUser.Customer.Value, ProductModelID, Config.LoginUser.UserName, Config.LoginUser.Mobile, serialNumberList.ToArray());
            if (result == null)
            {
                MessageBox.Show("打印请求失败！");
                Cursor.Current = Cursors.Default;
                return;
            }
            if (result.error != 0)
            {
                MessageBox.Show(result.message);
                return;
            }
            DataSet barcodeSet = result.dataset;
            int pageSize = 2;
            string reportPath = null;
            // The PageSize setting is the starting value, as in btnSingleBarcode_Click.
            pageSize = Properties.Settings.Default.PageSize;
            if (Config.LoginUser.Customer == 345 || Config.LoginUser.Customer == 463 || Config.LoginUser.Customer == 483)
            {
                pageSize = 3;
                reportPath = Application.StartupPath + "\\Reports\\BarReport_3OnlyQR.rpt";
            }
            else if (Config.LoginUser.Customer == 164)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\Models\\BarcodeReport{0}.rpt", Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 533)
            {
                pageSize = 2;
                reportPath = Application.StartupPath + string.Format("\\Reports\\Models\\BarcodeReport_{0}.rpt", 128);
            }
            else if (Config.LoginUser.Customer == 128)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\Models\\BarcodeReport1_Only_{0}.rpt", 128);
            }
            else if (Config.LoginUser.Customer == 949)
            {
                pageSize = Properties.Settings.Default.PageSize;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 1065)
            {
                pageSize = 2;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 787)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 530)
            {
                if ("".Contains("方代"))
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}_fdai.rpt", pageSize, Config.LoginUser.Customer.Value);
                }
                else
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}_fde.rpt", pageSize, Config.LoginUser.Customer.Value);
                }
            }
            else if (Config.LoginUser.Customer == 1167)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 1121)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 1539)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 1566)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }

            else if (Properties.Settings.Default.ShowOnlyQRCode)
            {
                if (pageSize == 1 && Config.LoginUser.Customer == 1170)
                {
                    reportPath = Application.StartupPath + "\\Reports\\NewStyle\\BarcodeReport1170OnlyQR.rpt";
                }
                else
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}OnlyQR.rpt", pageSize);
                }
            }
            else
            {
                if (pageSize == 2 && Config.LoginUser.Customer == 192)
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_192.rpt", pageSize);
                }
                else if (pageSize == 2 && Config.LoginUser.Customer == 858)
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_858.rpt", pageSize);
                }
                else if (pageSize == 1 && Config.LoginUser.Customer == 1795)
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_1795.rpt", pageSize);
                }
                else if (pageSize <= 2 && (Config.LoginUser.Customer == 2371 || Config.LoginUser.Customer == 2390))
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{1}_{0}.rpt", 2371, pageSize);
                }
                else
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}.rpt", pageSize);
                }
            }
            BarcodeHelper qrCodeHelper = new BarcodeHelper();
            if (Config.LoginUser.Customer == 949)
            {
                qrCodeHelper.setLogoPath(string.Format("{0}\\Images\\qrcode\\logo_949.png", Application.StartupPath));
            }
            bool IsTeltarelBarcode = reportPath.LastIndexOf("BarcodeReportTeltarel.rpt") > 0;
            bool PrintSerialNumber = Properties.Settings.Default.PrintSerialNumber;
            List<PrintBarcodeRow> rowCollect = new List<PrintBarcodeRow>();
            if (Properties.Settings.Default.RepeatFlag)//重复条码
            {
                // Repeat mode gives one report row per uploaded entry, with its code in all four
                // slots.
                for (int i = 0; i < pntNumber; i++)
                {
                    PrintBarcodeRow row = new PrintBarcodeRow();
                    row.PrintSerialNumber = PrintSerialNumber;
                    // Row i of the result belongs to upload entry i, so the returned order must
                    // match the array sent.
                    row.ID1 = row.ID2 = row.ID3 = row.ID4 = barcodeSet.Tables[0].Rows[i][0].ToString();
                    row.Img1 = row.Img2 = row.Img3 = row.Img4 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID1, barcodeSet.Tables[0].Rows[i][7].ToString(), false, false));
                    row.ProductName1 = row.ProductName2 = row.ProductName3 = row.ProductName4 = barcodeSet.Tables[0].Rows[i][1].ToString();
                    row.ProductCategoryName1 = row.ProductCategoryName2 = row.ProductCategoryName3 = row.ProductCategoryName4 = barcodeSet.Tables[0].Rows[i][2].ToString();
                    row.CustomerName1 = row.CustomerName2 = row.CustomerName3 = row.CustomerName4 = barcodeSet.Tables[0].Rows[i][3].ToString();
                    row.ServiceTel1 = row.ServiceTel2 = row.ServiceTel3 = row.ServiceTel4 = barcodeSet.Tables[0].Rows[i][4].ToString();
                    row.PrintLeftString1 = row.PrintLeftString2 = row.PrintLeftString3 = row.PrintLeftString4 = barcodeSet.Tables[0].Rows[i][5].ToString();
                    row.PrintBottomString1 = row.PrintBottomString2 = row.PrintBottomString3 = row.PrintBottomString4 = barcodeSet.Tables[0].Rows[i][6].ToString();
                    // Unlike PrintStdLabel, the 合格证, date and combined-code rules here apply to
                    // every customer, with no IsDateTimeFormated or enterprise test.
                    if (Properties.Settings.Default.ShowHeGeZhen)
                    {
                        row.PrintLeftString1 = "合格证";
                        if (!string.IsNullOrEmpty(Properties.Settings.Default.HeGeZhenCustomStr))
                        {
                            row.PrintLeftString1 = row.PrintLeftString2 = row.PrintLeftString3 = row.PrintLeftString4 = Properties.Settings.Default.HeGeZhenCustomStr;
                        }
                    }
                    if (Properties.Settings.Default.ShowProductDate)
                    {
                        row.PrintBottomString1 = row.PrintBottomString2 = row.PrintBottomString3 = row.PrintBottomString4 = Convert.ToDateTime(barcodeSet.Tables[0].Rows[i][8]).ToString("yyyy-MM-dd");
                        if (!string.IsNullOrEmpty(Properties.Settings.Default.OutFactoryCustomStr))
                        {
                            row.PrintBottomString1 = row.PrintBottomString2 = row.PrintBottomString3 = row.PrintBottomString4 = Properties.Settings.Default.OutFactoryCustomStr;
                        }
                    }

                    // When column 10 plus column 9 is non-empty, it replaces the printed ID in all
                    // four slots. DBNull cells turn into empty strings, so with both empty the ID
                    // stays as set from column 0.
                    var barcode = barcodeSet.Tables[0].Rows[i][10].ToString() + barcodeSet.Tables[0].Rows[i][9].ToString();
                    if (!string.IsNullOrEmpty(barcode))
                    {
                        row.ID1 = row.ID2 = row.ID3 = row.ID4 = barcode;
                    }
                    if (pageSize == 1)
                    {
                        // 1795 runs at pageSize 1, so slots 2 and 3 are free. Columns 11, 13 and
                        // 12 go to CustomerName1, 2 and 3, the combined code goes to ID2, and its
                        // linear barcode to Img3.
                        if (Config.LoginUser.Customer == 1795)
                        {
                            row.CustomerName1 = barcodeSet.Tables[0].Rows[i][11].ToString();
                            row.CustomerName3 = barcodeSet.Tables[0].Rows[i][12].ToString();
                            row.CustomerName2 = barcodeSet.Tables[0].Rows[i][13].ToString();
                            // ID1 goes back to column 0, so 1795 shows the plain code in ID1 and
                            // the combined one in ID2.
                            row.ID1 = barcodeSet.Tables[0].Rows[i][0].ToString();
                            row.ID2 = barcode;
                            row.Img3 = ZXingUtil.GetBarcode(barcode,true);
                        }
                    }
                    rowCollect.Add(row);
                }
            }
            else
            {
                // PageSize must be at least 1, or i never advances. Slot k reads Rows[i + k] only
                // while i + k is below the uploaded count.
                for (int i = 0; i < pntNumber; i += pageSize)
                {
                    PrintBarcodeRow row = new PrintBarcodeRow();
                    row.PrintSerialNumber = PrintSerialNumber;
                    if (pageSize > 0)
                    {
                        // Column 0 is the code the QR is built from. The combined code below may
                        // replace the printed ID1 text, but not the image.
                        row.ID1 = barcodeSet.Tables[0].Rows[i][0].ToString();
                        row.Img1 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID1, barcodeSet.Tables[0].Rows[i][7].ToString(), false, false));
                        row.ProductName1 = barcodeSet.Tables[0].Rows[i][1].ToString();
                        row.ProductCategoryName1 = barcodeSet.Tables[0].Rows[i][2].ToString();
                        row.CustomerName1 = barcodeSet.Tables[0].Rows[i][3].ToString();
                        row.ServiceTel1 = barcodeSet.Tables[0].Rows[i][4].ToString();
                        row.PrintBottomString1 = barcodeSet.Tables[0].Rows[i][6].ToString();
                        row.PrintLeftString1 = barcodeSet.Tables[0].Rows[i][5].ToString();

                        if (Properties.Settings.Default.ShowHeGeZhen)
                        {
                            row.PrintLeftString1 = "合格证";
                            if (!string.IsNullOrEmpty(Properties.Settings.Default.HeGeZhenCustomStr))
                            {
                                row.PrintLeftString1 = Properties.Settings.Default.HeGeZhenCustomStr;
                            }
                        }
                        if (Properties.Settings.Default.ShowProductDate)
                        {
                            row.PrintBottomString1 = Convert.ToDateTime(barcodeSet.Tables[0].Rows[i][8]).ToString("yyyy-MM-dd");
                            if (!string.IsNullOrEmpty(Properties.Settings.Default.OutFactoryCustomStr))
                            {
                                row.PrintBottomString1 = Properties.Settings.Default.OutFactoryCustomStr;
                            }
                        }

                        // Slot 1 takes the combined code whenever it is non-empty, whether or not
                        // enterprise barcodes are enabled.
                        var barcode = barcodeSet.Tables[0].Rows[i][10].ToString() + barcodeSet.Tables[0].Rows[i][9].ToString();
                        if (!string.IsNullOrEmpty(barcode))
                        {
                            row.ID1 = barcode;
                        }

                        if (pageSize == 1)
                        {
                            if (Config.LoginUser.Customer == 1795)
                            {
                                row.CustomerName1 = barcodeSet.Tables[0].Rows[i][11].ToString();
                                row.CustomerName3 = barcodeSet.Tables[0].Rows[i][12].ToString();
                                row.CustomerName2 = barcodeSet.Tables[0].Rows[i][13].ToString();
                                row.ID1 = barcodeSet.Tables[0].Rows[i][0].ToString();
                                row.ID2 = barcode;
                                row.Img3 = ZXingUtil.GetBarcode(barcode,true);
                            }
                        }

                    }
                    if (pageSize > 1 && i + 1 < pntNumber)
                    {
                        row.ID2 = barcodeSet.Tables[0].Rows[i + 1][0].ToString();
                        row.Img2 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID2, barcodeSet.Tables[0].Rows[i + 1][7].ToString(), false, false));
                        row.ProductName2 = barcodeSet.Tables[0].Rows[i + 1][1].ToString();
                        row.ProductCategoryName2 = barcodeSet.Tables[0].Rows[i + 1][2].ToString();
                        row.CustomerName2 = barcodeSet.Tables[0].Rows[i + 1][3].ToString();
                        row.ServiceTel2 = barcodeSet.Tables[0].Rows[i + 1][4].ToString();
                        row.PrintLeftString2 = barcodeSet.Tables[0].Rows[i + 1][5].ToString();
                        row.PrintBottomString2 = barcodeSet.Tables[0].Rows[i + 1][6].ToString();

                        if (Properties.Settings.Default.ShowHeGeZhen)
                        {
                            row.PrintLeftString2 = "合格证";
                            if (!string.IsNullOrEmpty(Properties.Settings.Default.HeGeZhenCustomStr))
                            {
                                row.PrintLeftString2 = Properties.Settings.Default.HeGeZhenCustomStr;
                            }
                        }
                        if (Properties.Settings.Default.ShowProductDate)
                        {
                            row.PrintBottomString2 = Convert.ToDateTime(barcodeSet.Tables[0].Rows[i + 1][8]).ToString("yyyy-MM-dd");
                            if (!string.IsNullOrEmpty(Properties.Settings.Default.OutFactoryCustomStr))
                            {
                                row.PrintBottomString2 = Properties.Settings.Default.OutFactoryCustomStr;
                            }
                        }

                        var barcode = barcodeSet.Tables[0].Rows[i + 1][10].ToString() + barcodeSet.Tables[0].Rows[i + 1][9].ToString();
                        if (!string.IsNullOrEmpty(barcode))
                        {
                            row.ID2 = barcode;
                        }

                    }
                    // Slot 3 gets no 合格证 or date override, but it does take the combined code when
                    // that is non-empty.
                    if (pageSize > 2 && i + 2 < pntNumber)
                    {
                        row.ID3 = barcodeSet.Tables[0].Rows[i + 2][0].ToString();
                        row.Img3 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID3, barcodeSet.Tables[0].Rows[i + 2][7].ToString(), false, false));
                        row.ProductName3 = barcodeSet.Tables[0].Rows[i + 2][1].ToString();
                        row.ProductCategoryName3 = barcodeSet.Tables[0].Rows[i + 2][2].ToString();
                        row.CustomerName3 = barcodeSet.Tables[0].Rows[i + 2][3].ToString();
                        row.ServiceTel3 = barcodeSet.Tables[0].Rows[i + 2][4].ToString();
                        row.PrintLeftString3 = barcodeSet.Tables[0].Rows[i + 2][5].ToString();
                        row.PrintBottomString3 = barcodeSet.Tables[0].Rows[i + 2][6].ToString();

                        var barcode = barcodeSet.Tables[0].Rows[i + 2][10].ToString() + barcodeSet.Tables[0].Rows[i + 2][9].ToString();
                        if (!string.IsNullOrEmpty(barcode))
                        {
                            row.ID3 = barcode;
                        }
                    }
                    if (pageSize > 3 && i + 3 < pntNumber)
                    {
                        row.ID4 = barcodeSet.Tables[0].Rows[i + 3][0].ToString();
                        row.Img4 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID4, barcodeSet.Tables[0].Rows[i + 3][7].ToString(), false, false));
                    }
                    rowCollect.Add(row);
                }
            }
            Cursor.Current = Cursors.Default;
            PrintBarcodeFrm frm1 = new PrintBarcodeFrm();
            frm1.PrintBarcodeRows = rowCollect;
            frm1.reportPath = reportPath;
            frm1.ShowDialog();
        }

        /// <summary>
        /// Boot-code print. Column 0 holds the serial and column 1 its content, so the sheet needs
        /// at least two columns.
        /// </summary>
        private void btnBootCodeImportBarcode_Click(object sender, EventArgs e)
        {
            if (dgvBasicData.SelectedCells == null)
            {
                return;
            }
            if (dgvBasicData.SelectedCells.Count <= 0 || dgvBasicData.SelectedCells[0].RowIndex < 0 || dgvBasicData.CurrentCell.RowIndex > dgvBasicData.RowCount - 1)
            {
                return;
            }
            int currentSelectIndex = dgvBasicData.SelectedCells[0].RowIndex;
            int ProductModelID = 0;
            if (!int.TryParse(dgvBasicData["ID", currentSelectIndex].Value.ToString(), out ProductModelID))
            {
                MessageBoxEx.Show("没有选中产品型号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ImportBarcodePrintForm form = new ImportBarcodePrintForm();
            // Tells the user the column order this method reads, with no header row.
            form.lblPackPrintDesc.Text = "说明：请将序列号放第一列,内容放第二列，无需列头";
            form.lblName.Text = dgvBasicData["ProductModelName", currentSelectIndex].Value.ToString();
            form.lblProductCategoryName.Text = dgvBasicData["ProductCategoryName", currentSelectIndex].Value.ToString();
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            var ep = new NPOIExcelHelper(form.excelFileName);
            DataTable dt = ep.ExcelToDataTable("", false);
            List<string> serialNumberList = new List<string>();//用于存放序列号
            List<string> innerSerialNumberList = new List<string>();//用于存放内容
            //存放EXCEL中的序列号成一个数组
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Only column 0 decides whether a row counts. A blank column 1 is uploaded as
                    // an empty content string.
                    var tmpSerialNumber = dr[0].ToString().Trim();
                    // Rows with an empty serial are skipped together with their content. Both
                    // lists therefore grow in step, and entry i of the content list belongs to
                    // serial i when uploaded.
                    if (!string.IsNullOrEmpty(tmpSerialNumber))
                    {
                        serialNumberList.Add(tmpSerialNumber);
                        var tmpInnerValue = dr[1].ToString().Trim();
                        innerSerialNumberList.Add(tmpInnerValue);
                    }
                }
            }
            if (serialNumberList.Count == 0)
            {
                MessageBoxEx.Show("没有需要导入的数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Cursor.Current = Cursors.Default;
                return;
            }
            // pntNumber counts only the non-blank serials kept above, and the returned rows are
            // read by that count.
            int pntNumber = serialNumberList.Count;
            //向服务器发送序列号新建和打印请求
            PrintBarcode.Tools.VALSAREXWebService client = new PrintBarcode.Tools.VALSAREXWebService();
            // Serials and contents go up as two parallel arrays of equal length, matched by
            // position.
            var result = client.UploadBootCodeFromExcel(Config.LoginUser.Customer.Value, ProductModelID,
                Config.LoginUser.UserName, Config.LoginUser.Mobile, serialNumberList.ToArray(),innerSerialNumberList.ToArray());
            if (result == null)
            {
                MessageBox.Show("打印请求失败！");
                Cursor.Current = Cursors.Default;
                return;
            }
            if (result.error != 0)
            {
                MessageBox.Show(result.message);
                return;
            }
            DataSet barcodeSet = result.dataset;
            // Uses the same report rules as btnImportBarcode_Click, without the 1795 case.
            int pageSize = 2;
            string reportPath = null;
            pageSize = Properties.Settings.Default.PageSize;
            if (Config.LoginUser.Customer == 345 || Config.LoginUser.Customer == 463 || Config.LoginUser.Customer == 483)
            {
                pageSize = 3;
                reportPath = Application.StartupPath + "\\Reports\\BarReport_3OnlyQR.rpt";
            }
            else if (Config.LoginUser.Customer == 164)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\Models\\BarcodeReport{0}.rpt", Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 533)
            {
                pageSize = 2;
                reportPath = Application.StartupPath + string.Format("\\Reports\\Models\\BarcodeReport_{0}.rpt", 128);
            }
            else if (Config.LoginUser.Customer == 128)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\Models\\BarcodeReport1_Only_{0}.rpt", 128);
            }
            else if (Config.LoginUser.Customer == 949)
            {
                pageSize = Properties.Settings.Default.PageSize;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 1065)
            {
                pageSize = 2;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 787)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 530)
            {
                if ("".Contains("方代"))
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}_fdai.rpt", pageSize, Config.LoginUser.Customer.Value);
                }
                else
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}_fde.rpt", pageSize, Config.LoginUser.Customer.Value);
                }
            }
            else if (Config.LoginUser.Customer == 1167)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 1121)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 1539)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }
            else if (Config.LoginUser.Customer == 1566)
            {
                pageSize = 1;
                reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_{1}.rpt", pageSize, Config.LoginUser.Customer.Value);
            }

            else if (Properties.Settings.Default.ShowOnlyQRCode)
            {
                if (pageSize == 1 && Config.LoginUser.Customer == 1170)
                {
                    reportPath = Application.StartupPath + "\\Reports\\NewStyle\\BarcodeReport1170OnlyQR.rpt";
                }
                else
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}OnlyQR.rpt", pageSize);
                }
            }
            else
            {
                if (pageSize == 2 && Config.LoginUser.Customer == 192)
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_192.rpt", pageSize);
                }
                else if (pageSize == 2 && Config.LoginUser.Customer == 858)
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}_858.rpt", pageSize);
                }
                else if (pageSize <= 2 && (Config.LoginUser.Customer == 2371 || Config.LoginUser.Customer == 2390))
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{1}_{0}.rpt", 2371, pageSize);
                }
                else
                {
                    reportPath = Application.StartupPath + string.Format("\\Reports\\NewStyle\\BarcodeReport{0}.rpt", pageSize);
                }
            }
            BarcodeHelper qrCodeHelper = new BarcodeHelper();
            if (Config.LoginUser.Customer == 949)
            {
                qrCodeHelper.setLogoPath(string.Format("{0}\\Images\\qrcode\\logo_949.png", Application.StartupPath));
            }
            bool IsTeltarelBarcode = reportPath.LastIndexOf("BarcodeReportTeltarel.rpt") > 0;
            bool PrintSerialNumber = Properties.Settings.Default.PrintSerialNumber;
            List<PrintBarcodeRow> rowCollect = new List<PrintBarcodeRow>();
            // Repeat mode prints each returned row on a report row of its own, PrintBarcodeNumber
            // being replaced here by the number of uploaded serials.
            if (Properties.Settings.Default.RepeatFlag)//重复条码
            {
                for (int i = 0; i < pntNumber; i++)
                {
                    PrintBarcodeRow row = new PrintBarcodeRow();
                    row.PrintSerialNumber = PrintSerialNumber;
                    row.ID1 = row.ID2 = row.ID3 = row.ID4 = barcodeSet.Tables[0].Rows[i][0].ToString();
                    row.Img1 = row.Img2 = row.Img3 = row.Img4 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID1, barcodeSet.Tables[0].Rows[i][7].ToString(), false, false));
                    row.ProductName1 = row.ProductName2 = row.ProductName3 = row.ProductName4 = barcodeSet.Tables[0].Rows[i][1].ToString();
                    row.ProductCategoryName1 = row.ProductCategoryName2 = row.ProductCategoryName3 = row.ProductCategoryName4 = barcodeSet.Tables[0].Rows[i][2].ToString();
                    row.CustomerName1 = row.CustomerName2 = row.CustomerName3 = row.CustomerName4 = barcodeSet.Tables[0].Rows[i][3].ToString();
                    row.ServiceTel1 = row.ServiceTel2 = row.ServiceTel3 = row.ServiceTel4 = barcodeSet.Tables[0].Rows[i][4].ToString();
                    row.PrintLeftString1 = row.PrintLeftString2 = row.PrintLeftString3 = row.PrintLeftString4 = barcodeSet.Tables[0].Rows[i][5].ToString();
                    row.PrintBottomString1 = row.PrintBottomString2 = row.PrintBottomString3 = row.PrintBottomString4 = barcodeSet.Tables[0].Rows[i][6].ToString();
                    // As in btnImportBarcode_Click, the 合格证 and date overrides apply to every
                    // customer, and repeat mode here has no combined-code step.
                    if (Properties.Settings.Default.ShowHeGeZhen)
                    {
                        row.PrintLeftString1 = "合格证";
                        if (!string.IsNullOrEmpty(Properties.Settings.Default.HeGeZhenCustomStr))
                        {
                            row.PrintLeftString1 = row.PrintLeftString2 = row.PrintLeftString3 = row.PrintLeftString4 = Properties.Settings.Default.HeGeZhenCustomStr;
                        }
                    }
                    if (Properties.Settings.Default.ShowProductDate)
                    {
                        row.PrintBottomString1 = row.PrintBottomString2 = row.PrintBottomString3 = row.PrintBottomString4 = Convert.ToDateTime(barcodeSet.Tables[0].Rows[i][8]).ToString("yyyy-MM-dd");
                        if (!string.IsNullOrEmpty(Properties.Settings.Default.OutFactoryCustomStr))
                        {
                            row.PrintBottomString1 = row.PrintBottomString2 = row.PrintBottomString3 = row.PrintBottomString4 = Properties.Settings.Default.OutFactoryCustomStr;
                        }
                    }
                    rowCollect.Add(row);
                }
            }
            else
            {
                // PageSize must be at least 1, or i never advances.
                for (int i = 0; i < pntNumber; i += pageSize)
                {
                    PrintBarcodeRow row = new PrintBarcodeRow();
                    row.PrintSerialNumber = PrintSerialNumber;
                    if (pageSize > 0)
                    {
                        row.ID1 = barcodeSet.Tables[0].Rows[i][0].ToString();
                        row.Img1 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID1, barcodeSet.Tables[0].Rows[i][7].ToString(), false, false));
                        row.ProductName1 = barcodeSet.Tables[0].Rows[i][1].ToString();
                        row.ProductCategoryName1 = barcodeSet.Tables[0].Rows[i][2].ToString();
                        row.CustomerName1 = barcodeSet.Tables[0].Rows[i][3].ToString();
                        row.ServiceTel1 = barcodeSet.Tables[0].Rows[i][4].ToString();
                        row.PrintBottomString1 = barcodeSet.Tables[0].Rows[i][6].ToString();

                        if (Properties.Settings.Default.ShowHeGeZhen)
                        {
                            row.PrintLeftString1 = "合格证";
                            if (!string.IsNullOrEmpty(Properties.Settings.Default.HeGeZhenCustomStr))
                            {
                                row.PrintLeftString1 = Properties.Settings.Default.HeGeZhenCustomStr;
                            }
                        }
                        if (Properties.Settings.Default.ShowProductDate)
                        {
                            row.PrintBottomString1 = Convert.ToDateTime(barcodeSet.Tables[0].Rows[i][8]).ToString("yyyy-MM-dd");
                            if (!string.IsNullOrEmpty(Properties.Settings.Default.OutFactoryCustomStr))
                            {
                                row.PrintBottomString1 = Properties.Settings.Default.OutFactoryCustomStr;
                            }
                        }
                    }
                    if (pageSize > 1 && i + 1 < pntNumber)
                    {
                        row.ID2 = barcodeSet.Tables[0].Rows[i + 1][0].ToString();
                        row.Img2 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID2, barcodeSet.Tables[0].Rows[i + 1][7].ToString(), false, false));
                        row.ProductName2 = barcodeSet.Tables[0].Rows[i + 1][1].ToString();
                        row.ProductCategoryName2 = barcodeSet.Tables[0].Rows[i + 1][2].ToString();
                        row.CustomerName2 = barcodeSet.Tables[0].Rows[i + 1][3].ToString();
                        row.ServiceTel2 = barcodeSet.Tables[0].Rows[i + 1][4].ToString();
                        row.PrintBottomString2 = barcodeSet.Tables[0].Rows[i + 1][6].ToString();

                        if (Properties.Settings.Default.ShowHeGeZhen)
                        {
                            row.PrintLeftString2 = "合格证";
                            if (!string.IsNullOrEmpty(Properties.Settings.Default.HeGeZhenCustomStr))
                            {
                                row.PrintLeftString2 = Properties.Settings.Default.HeGeZhenCustomStr;
                            }
                        }
                        if (Properties.Settings.Default.ShowProductDate)
                        {
                            row.PrintBottomString2 = Convert.ToDateTime(barcodeSet.Tables[0].Rows[i + 1][8]).ToString("yyyy-MM-dd");
                            if (!string.IsNullOrEmpty(Properties.Settings.Default.OutFactoryCustomStr))
                            {
                                row.PrintBottomString2 = Properties.Settings.Default.OutFactoryCustomStr;
                            }
                        }
                    }
                    if (pageSize > 2 && i + 2 < pntNumber)
                    {
                        row.ID3 = barcodeSet.Tables[0].Rows[i + 2][0].ToString();
                        row.Img3 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID3, barcodeSet.Tables[0].Rows[i + 2][7].ToString(), false, false));
                        row.ProductName3 = barcodeSet.Tables[0].Rows[i + 2][1].ToString();
                        row.ProductCategoryName3 = barcodeSet.Tables[0].Rows[i + 2][2].ToString();
                        row.CustomerName3 = barcodeSet.Tables[0].Rows[i + 2][3].ToString();
                        row.ServiceTel3 = barcodeSet.Tables[0].Rows[i + 2][4].ToString();
                        row.PrintLeftString3 = barcodeSet.Tables[0].Rows[i + 2][5].ToString();
                        row.PrintBottomString3 = barcodeSet.Tables[0].Rows[i + 2][6].ToString();
                        // On this path, slot 3 is the only slot that can take the enterprise
                        // combined code.
                        if (Config.LoginCustomer.EnableEnterpriseBarcode == 1)
                        {
                            var xp = barcodeSet.Tables[0].Rows[i + 2][10].ToString() + barcodeSet.Tables[0].Rows[i + 2][9].ToString();
                            row.ID3 = xp;
                        }
                    }
                    if (pageSize > 3 && i + 3 < pntNumber)
                    {
                        row.ID4 = barcodeSet.Tables[0].Rows[i + 3][0].ToString();
                        row.Img4 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(row.ID4, barcodeSet.Tables[0].Rows[i + 3][7].ToString(), false, false));
                    }
                    rowCollect.Add(row);
                }
            }
            Cursor.Current = Cursors.Default;
            PrintBarcodeFrm frm1 = new PrintBarcodeFrm();
            frm1.PrintBarcodeRows = rowCollect;
            frm1.reportPath = reportPath;
            frm1.ShowDialog();
        }

        /// <summary>
        /// Composite label, one per report row. The QR comes from column 0, column 9 is both the
        /// printed ID and a linear barcode, and the GNITBar setting gives a second linear barcode
        /// that is the same on every label.
        /// </summary>
        private void btn69Barcode_Click(object sender, EventArgs e)
        {
            if (dgvBasicData.SelectedCells == null)
            {
                return;
            }
            if (dgvBasicData.SelectedCells.Count <= 0 || dgvBasicData.SelectedCells[0].RowIndex < 0 || dgvBasicData.CurrentCell.RowIndex > dgvBasicData.RowCount - 1)
            {
                return;
            }
            int currentSelectIndex = dgvBasicData.SelectedCells[0].RowIndex;
            int ProductModelID = 0;
            if (!int.TryParse(dgvBasicData["ID", currentSelectIndex].Value.ToString(), out ProductModelID))
            {
                MessageBoxEx.Show("没有选中产品型号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The dialog supplies the Excel file name, and the label count is the sheet's row
            // count.
            Barcode69PrintForm form = new Barcode69PrintForm();
            form.lblName.Text = dgvBasicData["ProductModelName", currentSelectIndex].Value.ToString();
            form.lblProductCategoryName.Text = dgvBasicData["ProductCategoryName", currentSelectIndex].Value.ToString();
            if (form.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            var ep = new NPOIExcelHelper(form.excelFileName);
            DataTable dt = ep.ExcelToDataTable("", false);
            List<string> serialNumberList = new List<string>();//用于存放序列号
            //存放EXCEL中的序列号成一个数组
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Every Excel row is sent, blank ones included, so the returned table has one
                    // row per sheet row.
                    var s = dr[0].ToString().Trim();
                    serialNumberList.Add(s);
                }
            }
            if (serialNumberList.Count == 0)
            {
                MessageBoxEx.Show("没有需要导入的数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Cursor.Current = Cursors.Default;
                return;
            }
            int pntNumber = serialNumberList.Count;
            //向服务器发送序列号新建和打印请求
            PrintBarcode.Tools.VALSAREXWebService client = new PrintBarcode.Tools.VALSAREXWebService();
            var result = client.UploadOutCodeFromExcel(Config.LoginUser.Customer.Value, ProductModelID, Config.LoginUser.UserName, Config.LoginUser.Mobile, serialNumberList.ToArray());
            if (result == null)
            {
                MessageBox.Show("打印请求失败！");
                Cursor.Current = Cursors.Default;
                return;
            }
            if (result.error != 0)
            {
                MessageBox.Show(result.message);
                return;
            }
            DataSet barcodeSet = result.dataset;
            // pageSize is fixed at 1, so the loop builds one report row per uploaded entry and i
            // steps by one.
            int pageSize = 1;
            string reportPath = Application.StartupPath + "\\Reports\\NewStyle\\BarcodeReport1_69BGNITBar.rpt";
            BarcodeHelper qrCodeHelper = new BarcodeHelper();
            // The black logo is used for every customer on this label.
            qrCodeHelper.setLogoPath(string.Format("{0}\\Images\\qrcode\\logoblack.png", Application.StartupPath));
            string GNITBar = Properties.Settings.Default.GNITBar;
            // The serial text is switched on for this layout, whatever the PrintSerialNumber
            // setting says.
            bool PrintSerialNumber = true;
            List<PrintBarcodeRow> rowCollect = new List<PrintBarcodeRow>();
            string serialStr = "";

            string serialNumber = "";
            for (int i = 0; i < pntNumber; i += pageSize)
            {
                PrintBarcodeRow row = new PrintBarcodeRow();
                row.PrintSerialNumber = PrintSerialNumber;
                serialStr = barcodeSet.Tables[0].Rows[i][9].ToString();
                serialNumber = barcodeSet.Tables[0].Rows[i][0].ToString();
                //序列号长度最大只能15
                if (serialStr.Length > 15)
                {
                    // E.g. an 18-character value keeps its first 15 characters. The QR is built
                    // from column 0 and is not shortened.
                    serialStr = serialStr.Substring(0, 15);
                }
                // ID1 is set before the pageSize test, from column 9 after any shortening.
                row.ID1 = serialStr;
                if (pageSize > 0)
                {
                    row.Img1 = qrCodeHelper.GenQRCodeImg(qrCodeHelper.GetQRCodeString(serialNumber, barcodeSet.Tables[0].Rows[i][7].ToString(), false, false));
                    row.ProductName1 = barcodeSet.Tables[0].Rows[i][1].ToString();
                    row.ProductCategoryName1 = barcodeSet.Tables[0].Rows[i][2].ToString();
                    row.CustomerName1 = barcodeSet.Tables[0].Rows[i][3].ToString();
                    row.ServiceTel1 = barcodeSet.Tables[0].Rows[i][4].ToString();
                    // Columns 1 to 6 map as in btnImportBarcode_Click: name, category, customer,
                    // phone, then bottom and left text.
                    row.PrintBottomString1 = barcodeSet.Tables[0].Rows[i][6].ToString();
                    row.PrintLeftString1 = barcodeSet.Tables[0].Rows[i][5].ToString();
                    row.Img2 =  ZXingUtil.GetBarcode(serialStr,false,0);
                    row.Img3 =  ZXingUtil.GetBarcode(GNITBar, false, 1);
                }
                rowCollect.Add(row);
            }
            Cursor.Current = Cursors.Default;
            PrintBarcodeFrm frm1 = new PrintBarcodeFrm();
            frm1.PrintBarcodeRows = rowCollect;
            frm1.reportPath = reportPath;
            frm1.ShowDialog();
        }
    }
}
