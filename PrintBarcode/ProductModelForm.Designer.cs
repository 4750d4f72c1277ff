namespace PrintBarcode
{
    partial class ProductModelForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnBarcode = new System.Windows.Forms.Button();
            this.btnPrintFromExcel = new DevComponents.DotNetBar.ButtonItem();
            this.btnExportBarcode = new DevComponents.DotNetBar.ButtonItem();
            this.btnExportPackBarcode = new DevComponents.DotNetBar.ButtonItem();
            this.btnProductModelImport = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrintDress = new DevComponents.DotNetBar.ButtonItem();
            this.btnSingleBarcode = new DevComponents.DotNetBar.ButtonItem();
            this.btnImportBarcode = new DevComponents.DotNetBar.ButtonItem();
            this.btnBootCodeImportBarcode = new DevComponents.DotNetBar.ButtonItem();
            this.btn69Barcode = new DevComponents.DotNetBar.ButtonItem();
            this.label1 = new System.Windows.Forms.Label();
            this.tbFind = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.barNavigation)).BeginInit();
            this.gpQueryCondition.SuspendLayout();
            this.SuspendLayout();
            // 
            // barNavigation
            // 
            this.barNavigation.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnPrintFromExcel,
            this.btnProductModelImport,
            this.btnExportBarcode,
            this.btnExportPackBarcode,
            this.btnPrintDress,
            this.btnSingleBarcode,
            this.btnImportBarcode,
            this.btnBootCodeImportBarcode,
            this.btn69Barcode});
            this.barNavigation.Size = new System.Drawing.Size(944, 57);
            // 
            // gpQueryCondition
            // 
            this.gpQueryCondition.Controls.Add(this.tbFind);
            this.gpQueryCondition.Controls.Add(this.label1);
            this.gpQueryCondition.Controls.Add(this.btnBarcode);
            this.gpQueryCondition.Location = new System.Drawing.Point(0, 57);
            this.gpQueryCondition.Size = new System.Drawing.Size(944, 59);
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
            this.gpQueryCondition.Controls.SetChildIndex(this.label1, 0);
            this.gpQueryCondition.Controls.SetChildIndex(this.btnQuery, 0);
            this.gpQueryCondition.Controls.SetChildIndex(this.tbFind, 0);
            // 
            // gpBasicData
            // 
            this.gpBasicData.Location = new System.Drawing.Point(0, 116);
            this.gpBasicData.Size = new System.Drawing.Size(944, 502);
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
            // toolRefresh
            // 
            this.toolRefresh.Click += new System.EventHandler(this.toolRefresh_Click);
            // 
            // toolClose
            // 
            this.toolClose.Visible = false;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(285, 14);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnBarcode
            // 
            this.btnBarcode.Location = new System.Drawing.Point(429, 14);
            this.btnBarcode.Name = "btnBarcode";
            this.btnBarcode.Size = new System.Drawing.Size(75, 23);
            this.btnBarcode.TabIndex = 1;
            this.btnBarcode.Text = "查看条码";
            this.btnBarcode.UseVisualStyleBackColor = true;
            this.btnBarcode.Visible = false;
            this.btnBarcode.Click += new System.EventHandler(this.btnBarcode_Click);
            // 
            // btnPrintFromExcel
            // 
            this.btnPrintFromExcel.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPrintFromExcel.Image = global::PrintBarcode.Properties.Resources.printer_16x16;
            this.btnPrintFromExcel.Name = "btnPrintFromExcel";
            this.btnPrintFromExcel.Text = "打印Excel数据文件";
            this.btnPrintFromExcel.Click += new System.EventHandler(this.btnPrintFromExcel_Click);
            // 
            // btnExportBarcode
            // 
            this.btnExportBarcode.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnExportBarcode.Image = global::PrintBarcode.Properties.Resources.export_excel;
            this.btnExportBarcode.Name = "btnExportBarcode";
            this.btnExportBarcode.Text = "导出条码";
            this.btnExportBarcode.Click += new System.EventHandler(this.btnExportBarcode_Click);
            // 
            // btnExportPackBarcode
            // 
            this.btnExportPackBarcode.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnExportPackBarcode.Image = global::PrintBarcode.Properties.Resources.export_excel;
            this.btnExportPackBarcode.Name = "btnExportPackBarcode";
            this.btnExportPackBarcode.Text = "导出包条码";
            this.btnExportPackBarcode.Click += new System.EventHandler(this.btnExportPackBarcode_Click);
            // 
            // btnPrintDress
            // 
            this.btnPrintDress.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPrintDress.Image = global::PrintBarcode.Properties.Resources.printer_16x16;
            this.btnPrintDress.Name = "btnPrintDress";
            this.btnPrintDress.Text = "打印服装条码";
            this.btnPrintDress.Click += new System.EventHandler(this.btnPrintDress_Click);
            // 
            // btnProductModelImport
            // 
            this.btnProductModelImport.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnProductModelImport.Image = global::PrintBarcode.Properties.Resources.mail_42;
            this.btnProductModelImport.Name = "btnProductModelImport";
            this.btnProductModelImport.Text = "导入服装数据";
            this.btnProductModelImport.Click += new System.EventHandler(this.btnProductModelImport_Click);
            // 
            // btnSingleBarcode
            // 
            this.btnSingleBarcode.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnSingleBarcode.Image = global::PrintBarcode.Properties.Resources.printer_16x16;
            this.btnSingleBarcode.Name = "btnSingleBarcode";
            this.btnSingleBarcode.Text = "打印单个条码";
            this.btnSingleBarcode.Click += new System.EventHandler(this.btnSingleBarcode_Click);
            // 
            // btnImportBarcode
            // 
            this.btnImportBarcode.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnImportBarcode.Image = global::PrintBarcode.Properties.Resources.printer_16x16;
            this.btnImportBarcode.Name = "btnImportBarcode";
            this.btnImportBarcode.Text = "导入条码打印";
            this.btnImportBarcode.Click += new System.EventHandler(this.btnImportBarcode_Click);
            // 
            // btnBootCodeImportBarcode
            // 
            this.btnBootCodeImportBarcode.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnBootCodeImportBarcode.Image = global::PrintBarcode.Properties.Resources.printer_16x16;
            this.btnBootCodeImportBarcode.Name = "btnBootCodeImportBarcode";
            this.btnBootCodeImportBarcode.Text = "开机码打印";
            this.btnBootCodeImportBarcode.Click += new System.EventHandler(this.btnBootCodeImportBarcode_Click);
            // 
            // btn69Barcode
            // 
            this.btn69Barcode.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btn69Barcode.Image = global::PrintBarcode.Properties.Resources.printer_16x16;
            this.btn69Barcode.Name = "btn69Barcode";
            this.btn69Barcode.Text = "69码复合打印";
            this.btn69Barcode.Click += new System.EventHandler(this.btn69Barcode_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "型号";
            // 
            // tbFind
            // 
            this.tbFind.Location = new System.Drawing.Point(65, 14);
            this.tbFind.Name = "tbFind";
            this.tbFind.Size = new System.Drawing.Size(187, 21);
            this.tbFind.TabIndex = 3;
            // 
            // ProductModelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 618);
            this.Name = "ProductModelForm";
            this.Text = "二维码打印";
            this.Load += new System.EventHandler(this.ProductModelForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barNavigation)).EndInit();
            this.gpQueryCondition.ResumeLayout(false);
            this.gpQueryCondition.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnBarcode;
        private DevComponents.DotNetBar.ButtonItem btnPrintFromExcel;
        private DevComponents.DotNetBar.ButtonItem btnExportBarcode;
        private DevComponents.DotNetBar.ButtonItem btnExportPackBarcode;
        private DevComponents.DotNetBar.ButtonItem btnProductModelImport;
        private DevComponents.DotNetBar.ButtonItem btnPrintDress;
        private DevComponents.DotNetBar.ButtonItem btnSingleBarcode;
        private DevComponents.DotNetBar.ButtonItem btnImportBarcode;
        private System.Windows.Forms.TextBox tbFind;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.ButtonItem btnBootCodeImportBarcode;
        private DevComponents.DotNetBar.ButtonItem btn69Barcode;
    }
}
