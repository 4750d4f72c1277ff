/*
 * Lists sale orders from a web service in the master grid and loads an order's lines into the
 * detail grid when a row is clicked. It can also build QR-code labels for a report preview or show
 * the order's barcode strings in a message box. Load calls BindData, which fills dgvBasicData. The
 * cell-click, print and barcode handlers then read the hidden ID of the current master row and
 * each make their own service call with it. The radio buttons set only how the print handler
 * builds each label's QR text.
 */
using System;
using System.Windows.Forms;
using MISLib.BaseClass;
using System.Collections.Generic;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using ThoughtWorks.QRCode.Codec;
using System.Drawing;
using System.Data;
using PrintBarcode.Tools;
using PrintBarcode.BrisaVel;
using PrintBarcode.Models;

namespace PrintBarcode
{
    public class SaleMForm : MasterDetailBaseForm
    {
        #region 窗体初始化

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnBarcode;
        /// <summary>
        /// When checked, toolPrint_Click passes true as the anti-counterfeit flag to
        /// GetQRCodeString for every label in the order.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        /// <summary>
        /// Hidden at startup; if it is ever checked, toolPrint_Click stops before fetching
        /// anything.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton3;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the three radio buttons and the barcode button in the query-condition panel,
        /// hides the inherited query button and wires the Load and Click handlers. Each
        /// SetChildIndex call moves a control to index 0, so the control moved last (btnQuery) ends
        /// up in front.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnBarcode = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.barNavigation)).BeginInit();
            this.gpQueryCondition.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpDetailedData
            // 
            this.gpDetailedData.Size = new System.Drawing.Size(944, 174);
            this.gpDetailedData.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpDetailedData.Style.BackColorGradientAngle = 90;
            this.gpDetailedData.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpDetailedData.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpDetailedData.Style.BorderBottomWidth = 1;
            this.gpDetailedData.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpDetailedData.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpDetailedData.Style.BorderLeftWidth = 1;
            this.gpDetailedData.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpDetailedData.Style.BorderRightWidth = 1;
            this.gpDetailedData.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpDetailedData.Style.BorderTopWidth = 1;
            this.gpDetailedData.Style.CornerDiameter = 4;
            this.gpDetailedData.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpDetailedData.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpDetailedData.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpDetailedData.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpDetailedData.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpDetailedData.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // gpQueryCondition
            // 
            this.gpQueryCondition.Controls.Add(this.radioButton2);
            this.gpQueryCondition.Controls.Add(this.radioButton3);
            this.gpQueryCondition.Controls.Add(this.radioButton1);
            this.gpQueryCondition.Controls.Add(this.btnBarcode);
            this.gpQueryCondition.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpQueryCondition.Style.BackColorGradientAngle = 90;
            this.gpQueryCondition.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpQueryCondition.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpQueryCondition.Style.BorderBottomWidth = 1;
            this.gpQueryCondition.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpQueryCondition.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpQueryCondition.Style.BorderLeftWidth = 1;
            this.gpQueryCondition.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpQueryCondition.Style.BorderRightWidth = 1;
            this.gpQueryCondition.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpQueryCondition.Style.BorderTopWidth = 1;
            this.gpQueryCondition.Style.CornerDiameter = 4;
            this.gpQueryCondition.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpQueryCondition.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpQueryCondition.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpQueryCondition.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpQueryCondition.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpQueryCondition.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpQueryCondition.Controls.SetChildIndex(this.btnBarcode, 0);
            this.gpQueryCondition.Controls.SetChildIndex(this.radioButton1, 0);
            this.gpQueryCondition.Controls.SetChildIndex(this.radioButton3, 0);
            this.gpQueryCondition.Controls.SetChildIndex(this.radioButton2, 0);
            this.gpQueryCondition.Controls.SetChildIndex(this.btnQuery, 0);
            // 
            // gpBasicData
            // 
            this.gpBasicData.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpBasicData.Style.BackColorGradientAngle = 90;
            this.gpBasicData.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpBasicData.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpBasicData.Style.BorderBottomWidth = 1;
            this.gpBasicData.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpBasicData.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpBasicData.Style.BorderLeftWidth = 1;
            this.gpBasicData.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpBasicData.Style.BorderRightWidth = 1;
            this.gpBasicData.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpBasicData.Style.BorderTopWidth = 1;
            this.gpBasicData.Style.CornerDiameter = 4;
            this.gpBasicData.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpBasicData.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpBasicData.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpBasicData.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpBasicData.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpBasicData.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btnQuery
            // 
            this.btnQuery.Visible = false;
            // 
            // btnBarcode
            // 
            this.btnBarcode.Location = new System.Drawing.Point(775, 82);
            this.btnBarcode.Name = "btnBarcode";
            this.btnBarcode.Size = new System.Drawing.Size(75, 23);
            this.btnBarcode.TabIndex = 1;
            this.btnBarcode.Text = "查看条码";
            this.btnBarcode.UseVisualStyleBackColor = true;
            this.btnBarcode.Click += new System.EventHandler(this.btnBarcode_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(40, 35);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(95, 16);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "打印普通标签";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(161, 35);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(95, 16);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.Text = "打印防伪标签";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(282, 35);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(95, 16);
            this.radioButton3.TabIndex = 3;
            this.radioButton3.Text = "打印服装吊牌";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.Visible = false;
            // 
            // SaleMForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 618);
            this.Name = "SaleMForm";
            this.Text = "销售单";
            this.Load += new System.EventHandler(this.SaleMForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barNavigation)).EndInit();
            this.gpQueryCondition.ResumeLayout(false);
            this.gpQueryCondition.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public SaleMForm()
        {
            // Wiring the Load event here is what later triggers BindData when the form is first
            // shown.
            InitializeComponent();
        }

        /// <summary>
        /// Visibility is fixed by this override rather than decided by any user check inside it.
        /// </summary>
        public override void CheckPermission()
        {
            // This screen only reads orders and prints labels, so every editing and approval tool
            // stays hidden.
            toolPrint.Visible = true;
            toolIncrease.Visible = false;
            toolModify.Visible = false;
            toolDelete.Visible = false;
            toolOppVerify.Visible = false;
            toolVerify.Visible = false;
        }

        private void SaleMForm_Load(object sender, EventArgs e)
        {
            // The master list loads once per form load; nothing else in this class calls BindData.
            BindData();
        }

        private void BindData()
        {
            // A new service object is created for each request; none is kept as a field.
            Service ws = new VALSAREXWebService();
            // A null DataSet is the only failure signal handled here. The message suggests missing
            // QR-print permission as a likely cause.
            DataSet ds = ws.GetSaleMList();
            if (ds == null)
            {
                MessageBox.Show("获取数据失败！可能没有二维码打印权限");
                return;
            }
            // The first table must contain every column named in SetdgvBasicDataWidth, or the
            // layout step fails.
            dgvBasicData.DataSource = ds.Tables[0];
            // Column setup must follow the DataSource assignment, because the grid only creates
            // its columns from the bound table.
            SetdgvBasicDataWidth(dgvBasicData);
        }

        /// <summary>
        /// Looks up columns by name; a missing name returns a null column, so the property set
        /// after it throws NullReferenceException.
        /// </summary>
        public void SetdgvBasicDataWidth(DataGridView dgv)
        {
            // Hidden but still bound, because all three row handlers read this column to get the
            // order key.
            dgv.Columns["ID"].Visible = false;
            dgv.Columns["Number"].Width = 150;
            dgv.Columns["Number"].ReadOnly = true;
            dgv.Columns["Number"].HeaderText = "订单号";
            dgv.Columns["Customer"].Width = 100;
            dgv.Columns["Customer"].ReadOnly = true;
            dgv.Columns["Customer"].HeaderText = "客户名称";
            dgv.Columns["CreateTime"].Width = 100;
            dgv.Columns["CreateTime"].ReadOnly = true;
            dgv.Columns["CreateTime"].HeaderText = "创建时间";
            dgv.Columns["Seller"].Width = 100;
            dgv.Columns["Seller"].ReadOnly = true;
            dgv.Columns["Seller"].HeaderText = "销售员";
            dgv.Columns["State"].Width = 100;
            dgv.Columns["State"].ReadOnly = true;
            dgv.Columns["State"].HeaderText = "审核状态";
            dgv.Columns["Remark"].Width = 200;
            dgv.Columns["Remark"].ReadOnly = true;
            dgv.Columns["Remark"].HeaderText = "备注";
        }

        // 通过主键获取从表数据
        protected override void OndgvBasicData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvBasicData.CurrentCell == null)
            {
                return;//没有当前单元格对象，退出
            }

            // The row comes from the current cell, not from the clicked cell in the event args.
            if (dgvBasicData.CurrentCell.RowIndex < 0 || dgvBasicData.CurrentCell.RowIndex > dgvBasicData.RowCount - 1)
            {
                return;//行不存在，退出
            }
            int index = dgvBasicData.CurrentCell.RowIndex;
            // The ID cell must hold a whole number; long.Parse throws otherwise.
            long key = long.Parse(dgvBasicData["ID", index].Value.ToString());

            // Each click fetches the order's lines again from the service; nothing is cached
            // between clicks.
            Service ws = new VALSAREXWebService();
            DataSet ds = ws.GetSaleDList(key);
            if (ds == null)
            {
                MessageBox.Show("获取数据失败！可能没有二维码打印权限");
                return;
            }
            // Rebinding replaces whatever lines were shown for the previously clicked order.
            dgvDetailedData.DataSource = ds.Tables[0];
            SetDgvWidthList(dgvDetailedData);
        }

        /// <summary>
        /// The detail table must contain these four columns, for the same reason as in
        /// SetdgvBasicDataWidth.
        /// </summary>
        private void SetDgvWidthList(DevComponents.DotNetBar.Controls.DataGridViewX dgv)
        {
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
        /// Builds label rows for the current order and opens them in a modal report preview. It
        /// checks the row, parses the key, picks the report file from the customer, fetches the
        /// printable entries, creates a QR image per entry and hands the list to PrintBarcodeFrm.
        /// </summary>
        protected override void toolPrint_Click(object sender, EventArgs e)
        {
            if (dgvBasicData.CurrentCell == null)
            {
                return;//没有当前单元格对象，退出
            }

            if (dgvBasicData.CurrentCell.RowIndex < 0 || dgvBasicData.CurrentCell.RowIndex > dgvBasicData.RowCount - 1)
            {
                return;//行不存在，退出
            }
            int index = dgvBasicData.CurrentCell.RowIndex;
            long key = 0;
            // Unlike the cell-click handler, a non-numeric ID here shows a message instead of
            // throwing.
            if (!long.TryParse(dgvBasicData["ID", index].Value.ToString(), out key))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("销售单号没有被传入！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // With this option chosen the handler returns before any service call or preview.
            if (this.radioButton3.Checked)
            {
                return;
            }
            // rowCount also picks the report file name (2 gives BarcodeReport2.rpt), so changing
            // it needs a matching .rpt layout with that many labels per row.
            int rowCount = 2;//不同的报表，一行打印数量不一样
            // The report path is chosen before any service call, because the layout choice also
            // feeds isHaizhu, which changes the QR text.
            string reportFile = "";
            // The match is an exact, case-sensitive comparison against the customer cell text; any
            // other spelling gets the default layout.
            if (dgvBasicData["Customer", index].Value.ToString().Equals("示例客户"))
            {
                reportFile = Application.StartupPath + "\\Reports\\BarcodeReportHaizhu.rpt";
            }
            else
            {
                reportFile = Application.StartupPath + string.Format("\\Reports\\BarcodeReport{0}.rpt", rowCount);
            }
            Service ws = new VALSAREXWebService();
            PrintBarcodeItemsResult items = ws.GetPrintBarcodeRows(key);
            // An order with no printable entries ends here, so no preview opens with an empty
            // list.
            if (items.PrintBarcodeRows.Length<=0)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("销售单号没有销售记录，没有条码可打印！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // One helper instance builds the QR text and images for every label in the loop.
            BarcodeHelper barcodeHelper = new BarcodeHelper();
            // The customer-specific layout is detected from the chosen file name. The index is
            // always above 0 because the path begins with the startup folder.
            bool isHaizhu = (reportFile.LastIndexOf("BarcodeReportHaizhu.rpt") > 0);
            bool isAntiFake = (this.radioButton2.Checked);
            List<PrintBarcodeRow> listPrintRows = new List<PrintBarcodeRow>();
            #region 填冲模型数据
            // Labels are packed two per report row: entries i and i+1 share one PrintBarcodeRow.
            // With 5 entries, i runs 0, 2, 4, giving 3 rows, and the last row has only its first
            // slot filled.
            for (int i = 0; i < items.PrintBarcodeRows.Length; i += rowCount)
            {
                PrintBarcodeRow row = new PrintBarcodeRow();
                // The first slot is filled whenever rowCount is at least 1, and the second only
                // when rowCount is at least 2 and a next entry exists.
                if (rowCount > 0)
                {
                    row.ID1 = items.PrintBarcodeRows[i].ID;
                    // The QR text depends on the label ID, the product model, the customer layout
                    // and the anti-counterfeit choice, so the same label prints differently when
                    // these differ.
                    row.Img1 = barcodeHelper.GenQRCodeImg(barcodeHelper.GetQRCodeString(row.ID1, items.PrintBarcodeRows[i].ProductModelID.ToString(), isHaizhu, isAntiFake));
                    row.ProductName1 = items.PrintBarcodeRows[i].ProductName;
                    row.ProductCategoryName1 = items.PrintBarcodeRows[i].ProductCategoryName;
                    row.CustomerName1 = items.PrintBarcodeRows[i].CustomerName;
                    row.ServiceTel1 = items.PrintBarcodeRows[i].ServiceTel;
                    row.PrintBottomString1 = items.PrintBarcodeRows[i].PrintBottomString;
                    row.PrintLeftString1 = items.PrintBarcodeRows[i].PrintLeftString;
                }
                // The bounds check leaves ID2, Img2 and the other second-slot fields unset on the
                // last row when the entry count is odd, so the report must tolerate an empty
                // second label.
                if (rowCount > 1 && i + 1 < items.PrintBarcodeRows.Length)
                {
                    row.ID2 = items.PrintBarcodeRows[i + 1].ID;
                    row.Img2 = barcodeHelper.GenQRCodeImg(barcodeHelper.GetQRCodeString(row.ID2, items.PrintBarcodeRows[i + 1].ProductModelID.ToString(), isHaizhu, isAntiFake));
                    row.ProductName2 = items.PrintBarcodeRows[i + 1].ProductName;
                    row.ProductCategoryName2 = items.PrintBarcodeRows[i + 1].ProductCategoryName;
                    row.CustomerName2 = items.PrintBarcodeRows[i + 1].CustomerName;
                    row.ServiceTel2 = items.PrintBarcodeRows[i + 1].ServiceTel;
                    row.PrintBottomString2 = items.PrintBarcodeRows[i + 1].PrintBottomString;
                    row.PrintLeftString2 = items.PrintBarcodeRows[i + 1].PrintLeftString;
                }
                // A row is added on each pass, even when its second slot is empty.
                listPrintRows.Add(row);
            }
            #endregion
            //打印
            PrintBarcodeFrm frm = new PrintBarcodeFrm();
            // The preview receives the rows and the report path through these members before it is
            // shown.
            frm.PrintBarcodeRows = listPrintRows;
            frm.reportPath = reportFile;
            // The preview is modal, so this handler returns only after it is closed.
            frm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // explicitly.
            frm.Dispose();
        }

        /// <summary>
        /// Uses the same current-row and key checks as toolPrint_Click, then shows the order's
        /// barcode strings directly and skips the report.
        /// </summary>
        private void btnBarcode_Click(object sender, EventArgs e)
        {
            if (dgvBasicData.CurrentCell == null)
            {
                return;//没有当前单元格对象，退出
            }

            if (dgvBasicData.CurrentCell.RowIndex < 0 || dgvBasicData.CurrentCell.RowIndex > dgvBasicData.RowCount - 1)
            {
                return;//行不存在，退出
            }
            int index = dgvBasicData.CurrentCell.RowIndex;
            long key = 0;
            if (!long.TryParse(dgvBasicData["ID", index].Value.ToString(), out key))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("销售单号没有被传入！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Each entry returned by GetSaleBarcode is joined onto its own line in one message
            // box, so an empty result shows an empty message.
            DevComponents.DotNetBar.MessageBoxEx.Show(string.Join(Environment.NewLine, new VALSAREXWebService().GetSaleBarcode(key)), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }
}
