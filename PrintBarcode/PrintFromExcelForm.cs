/*
 * Shows the order lines that the caller put in order in a read-only grid and, on OK, turns them
 * into label data for printing. btnOK_Click copies the lines into the service's own OrderDetail
 * type and sends them to PrintDressLabel2 in one call. It then matches the reply back to the lines
 * by position, building one dress-label row per piece and care-symbol rows per model, and hands
 * both lists to PrintBarcodeFrm. order must be set before the form is shown, because Load binds it
 * to the grid and OK reads it. Size names come from the service on first use and are kept in
 * DressSizes after that.
 */
using MISLib.BaseClass;
using PrintBarcode.Models;
using PrintBarcode.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PrintBarcode
{
    public partial class PrintFromExcelForm : BaseForm
    {
        /// <summary>
        /// Set by the caller before showing the form. The grid's columns bind to its
        /// ProductModelName, ProductCategoryName, Color, DressSizeShortName, Count and Remark
        /// properties.
        /// </summary>
        public List<OrderDetail> order;
        /// <summary>
        /// Null until the first size lookup, then filled once from the web service and reused.
        /// </summary>
        BrisaVel.DressSize[] DressSizes;
        public PrintFromExcelForm()
        {
            InitializeComponent();
            // Keeps the grid to the designer's six columns, which bind by DataPropertyName,
            // instead of adding one per property of OrderDetail.
            dataGridViewX1.AutoGenerateColumns = false;
        }

        private void BtnSelectExcelFile_Click(object sender, EventArgs e)
        {
            
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // One line without a model ID blocks the whole print, and nothing is sent to the
            // service.
            if (order.Where(o=>o.ProductModelID<=0).Count() > 0)
            {
                MessageBox.Show("数据文件中还有未录入的型号信息，请到网站录入，或重新导入产品数据!");
                return;
            }
            var webservice = new VALSAREXWebService();
            // Built in the same order as order, because the reply's DressModels and
            // DressWashingMethods are later read by position.
            var orderDetails = new BrisaVel.OrderDetail[order.Count];
            int index = 0;
            foreach(var detail in order)
            {
                orderDetails[index++] = new BrisaVel.OrderDetail()
                {
                    ProductModelID = detail.ProductModelID,
                    ProductModelName = detail.ProductModelName,
                    ProductCategoryName = detail.ProductCategoryName,
                    Color = detail.Color,
                    DressSizeShortName = detail.DressSizeShortName,
                    Barcode = detail.Barcode,
                    GBBarcode = detail.GBBarcode,
                    Count = detail.Count,
                    Remark = detail.Remark,
                    SaleAddressID = detail.SaleAddressID
                };
            }
            var result = webservice.PrintDressLabel2(orderDetails);
            // On a null reply or a non-zero error, only a message is shown, and the form stays
            // open with no DialogResult set.
            if (result == null)
            {
                MessageBox.Show("无法获取打印数据！");
            }
            else if (result.error != 0)
            {
                MessageBox.Show(result.message);
            }
            else
            {
                // With one row per step, a line whose Count is 3 adds three label rows.
                int rowcount = 1; //标签行数
                string reportpath = System.Windows.Forms.Application.StartupPath + "\\Reports\\DressReport.rpt";
                List<PrintBarCode.Models.DataModel.PrintDressRow> PrintDressRows = new List<PrintBarCode.Models.DataModel.PrintDressRow>();
                List<PrintBarCode.Models.DataModel.PrintWashingMethodRow> PrintWashingMethodRows = new List<PrintBarCode.Models.DataModel.PrintWashingMethodRow>();
                BarcodeHelper barcodeHelper = new BarcodeHelper();
                // Rises by one each time ProductModelID differs from the line before. For models
                // A, A, B it reads entry 0, 0, 1, so the reply needs one entry per run of adjacent
                // lines with the same model. Starting dressModelID at 0 makes the first line
                // always start a run, since IDs of 0 or less were rejected above.
                int mdindex = -1;
                int dressModelID = 0;
                //根据打印标签数量逐行打印标签
                int barcodeIndex = 0;
                // Kept across lines of the same model, whose care symbols are read only once.
                int[] washingMethodIDs = new int[] { };
                foreach (OrderDetail row in order)
                {
                    if (row.ProductModelID != dressModelID)
                    {
                        mdindex++;
                        dressModelID = row.ProductModelID;
                        //款型代码-洗涤Img
                        washingMethodIDs = new int[result.DressWashingMethods[mdindex].Length];
                        // Packs two care symbols into each row, with m advancing again when a
                        // second symbol exists. For 5 symbols the rows are (0,1), (2,3) and (4),
                        // so the fifth row has only its first slot filled.
                        for (int m = 0; m < result.DressWashingMethods[mdindex].Length; m++)
                        {
                            PrintBarCode.Models.DataModel.PrintWashingMethodRow washingRow = new PrintBarCode.Models.DataModel.PrintWashingMethodRow();
                            //款型代码
                            washingRow.DressID1 = washingRow.DressID2 = result.DressModels[mdindex].ProductModelID;
                            if (result.DressWashingMethods[mdindex].Length > 0)
                            {
                                washingRow.WashingMethodID1 = result.DressWashingMethods[mdindex][m].WashingMethodID;
                                washingMethodIDs[m] = result.DressWashingMethods[mdindex][m].WashingMethodID;
                                washingRow.WashingMethodsImg1 = washingRow.GetWashingMethodImg1Bytes();
                                washingRow.WashingMethodText1 = result.DressWashingMethods[mdindex][m].WashingMethodText;
                                if (m + 1 < result.DressWashingMethods[mdindex].Length)
                                {
                                    m++;
                                    washingRow.WashingMethodID2 = result.DressWashingMethods[mdindex][m].WashingMethodID;
                                    washingMethodIDs[m] = result.DressWashingMethods[mdindex][m].WashingMethodID;
                                    washingRow.WashingMethodsImg2 = washingRow.GetWashingMethodImg2Bytes();
                                    washingRow.WashingMethodText2 = result.DressWashingMethods[mdindex][m].WashingMethodText;
                                }
                            }
                            PrintWashingMethodRows.Add(washingRow);
                        }
                    }
                    // A Count of 0 or less adds no rows and does not advance barcodeIndex.
                    for (int i = 0;  i < row.Count; i += rowcount) //按打印行数进行循环
                    {
                        PrintBarCode.Models.DataModel.PrintDressRow RptRow = new PrintBarCode.Models.DataModel.PrintDressRow();
                        //款型代码
                        RptRow.DressID1 = result.DressModels[mdindex].ProductModelID;
                        RptRow.ProductModelName1 = row.ProductModelName;
                        // On the first call, this may trigger the web service request for dress
                        // sizes.
                        RptRow.DressSize1 = GetDressSizeByShortName(row.DressSizeShortName);
                        RptRow.DressSizeShortName1 = row.DressSizeShortName;
                        RptRow.Color1 = row.Color;
                        RptRow.DisplayColor1 = row.DisplayColor;

                        RptRow.Std1 = result.DressModels[mdindex].Std;
                        RptRow.SafeType1 = result.DressModels[mdindex].SafeType;
                        RptRow.Grade1 = result.DressModels[mdindex].Grade;
                        RptRow.Checker1 = result.DressModels[mdindex].Checker;
                        // Uses every care-symbol ID of the current model, collected when its run
                        // began.
                        RptRow.WashingMethodsImg1 = RptRow.GetWashingMethodsImg(washingMethodIDs);
                        RptRow.Element1 = result.DressModels[mdindex].Element;
                        // barcodeIndex runs across all lines, one entry per piece. For example, counts
                        // 2 and 3 use Barcods 0–1, then 2–4. The service must return at least the
                        // total of all Counts.
                        RptRow.QRCodeImg1 = barcodeHelper.GenQRCodeImg(barcodeHelper.GetQRCodeString(result.Barcods[barcodeIndex], RptRow.DressID1.ToString(), false, false));
                        // The linear barcodes at 100 by 50 come from the model, so they are the
                        // same on every piece. Only the QR code above differs per piece.
                        RptRow.BarcodeImg1 = barcodeHelper.GenBarcodeImg(result.DressModels[mdindex].Barcode, 100, 50);
                        RptRow.DisplayBarcode1 = result.DressModels[mdindex].DisplayBarcode;

                        RptRow.BarcodeImg2_1 = barcodeHelper.GenBarcodeImg(result.DressModels[mdindex].Barcode2, 100, 50);//款号
                        RptRow.DisplayBarcode2_1 = result.DressModels[mdindex].DisplayBarcode2;

                        RptRow.PriceTitle1 = result.DressModels[mdindex].PriceTitle;
                        RptRow.Price1 = result.DressModels[mdindex].Price;
                        RptRow.ProductNumber1 = result.DressModels[mdindex].ProductNumber;
                        RptRow.DisplayProductNumber1 = result.DressModels[mdindex].DisplayProductNumber;
                        RptRow.QrCodeRightTxt = result.DressModels[mdindex].QrCodeRightTxt;
                        PrintDressRows.Add(RptRow);
                        barcodeIndex++;
                    }
                }

                PrintBarcodeFrm frm = new PrintBarcodeFrm();
                frm.reportPath = reportpath;
                frm.PrintDressRows = PrintDressRows;
                frm.PrintWashingMethodRows = PrintWashingMethodRows;
                // The product-number display setting is taken from the first label row.
                frm.DisplayProductNumber = PrintDressRows[0].DisplayProductNumber1;
                frm.ShowDialog();

                // Set only after the print form closes, so this dialog then closes with OK.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns DressSize1 of the first size whose short name matches. If none matches or that
        /// value is null, it returns the short name unchanged, so an unknown size still prints.
        /// </summary>
        private string GetDressSizeByShortName(string ShortName)
        {
            if (DressSizes == null)
            {
                BrisaVel.Service webservice = new VALSAREXWebService();
                DressSizes = webservice.GetDressSizes();
            }
            var v = DressSizes.Where(o => o.DressSizeShortName == ShortName).Select(o => o.DressSize1).FirstOrDefault();
            if (v != null)
                return v;
            else
                return ShortName;              
        }

        private void PrintFromExcelForm_Load(object sender, EventArgs e)
        {
            // Clearing the source first makes the grid rebind even when order is the same list as
            // before.
            dataGridViewX1.DataSource = null;
            dataGridViewX1.DataSource = order;
        }
    }
}
