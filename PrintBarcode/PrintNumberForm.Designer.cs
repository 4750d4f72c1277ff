namespace PrintBarcode
{
    partial class PrintNumberForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.rbBarcodeType1 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblProductCategoryName = new System.Windows.Forms.Label();
            this.cbPrintSerialNumber = new System.Windows.Forms.CheckBox();
            this.tbPackCount = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbPageSize = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbShowQR = new System.Windows.Forms.CheckBox();
            this.cbShowProuctDate = new System.Windows.Forms.CheckBox();
            this.cbShowHegeZhen = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbCustom4 = new System.Windows.Forms.CheckBox();
            this.cbCustom3 = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tbCustom4 = new System.Windows.Forms.TextBox();
            this.lblCustmoStr3 = new System.Windows.Forms.Label();
            this.tbCustom3 = new System.Windows.Forms.TextBox();
            this.cbRepeat = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtOutFactoryCustomStr = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtHeGeZhenCustomStr = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFontSize = new System.Windows.Forms.TextBox();
            this.cbShowPrintDate = new System.Windows.Forms.CheckBox();
            this.lblRunningNumber = new System.Windows.Forms.Label();
            this.txtRunningNumber = new System.Windows.Forms.TextBox();
            this.rbPackInnerLabel = new System.Windows.Forms.RadioButton();
            this.rbPackLabel2 = new System.Windows.Forms.RadioButton();
            this.pnlPack = new System.Windows.Forms.Panel();
            this.txtPackEnd = new System.Windows.Forms.TextBox();
            this.txtPackDoubleNumber = new System.Windows.Forms.TextBox();
            this.txtPackStart = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblPackPrintDesc = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtTotalSub = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.rbBarcodeTypePack = new System.Windows.Forms.RadioButton();
            this.txtPackageCount = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.pnlPack.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(666, 624);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(135, 46);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 83);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "打印标签数量";
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(179, 73);
            this.tbNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(148, 28);
            this.tbNumber.TabIndex = 3;
            // 
            // rbBarcodeType1
            // 
            this.rbBarcodeType1.AutoSize = true;
            this.rbBarcodeType1.Checked = true;
            this.rbBarcodeType1.Location = new System.Drawing.Point(179, 132);
            this.rbBarcodeType1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rbBarcodeType1.Name = "rbBarcodeType1";
            this.rbBarcodeType1.Size = new System.Drawing.Size(141, 22);
            this.rbBarcodeType1.TabIndex = 4;
            this.rbBarcodeType1.TabStop = true;
            this.rbBarcodeType1.Text = "打印普通标签";
            this.rbBarcodeType1.UseVisualStyleBackColor = true;
            this.rbBarcodeType1.CheckedChanged += new System.EventHandler(this.rbBarcodeTypePack_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(48, 132);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "打印标签类型";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(48, 36);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 18);
            this.label3.TabIndex = 2;
            this.label3.Text = "打印产品型号";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(179, 36);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(116, 18);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "            ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(405, 36);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(116, 18);
            this.label5.TabIndex = 2;
            this.label5.Text = "打印产品名称";
            // 
            // lblProductCategoryName
            // 
            this.lblProductCategoryName.AutoSize = true;
            this.lblProductCategoryName.Location = new System.Drawing.Point(546, 36);
            this.lblProductCategoryName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProductCategoryName.Name = "lblProductCategoryName";
            this.lblProductCategoryName.Size = new System.Drawing.Size(179, 18);
            this.lblProductCategoryName.TabIndex = 2;
            this.lblProductCategoryName.Text = "                   ";
            // 
            // cbPrintSerialNumber
            // 
            this.cbPrintSerialNumber.AutoSize = true;
            this.cbPrintSerialNumber.Location = new System.Drawing.Point(382, 133);
            this.cbPrintSerialNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbPrintSerialNumber.Name = "cbPrintSerialNumber";
            this.cbPrintSerialNumber.Size = new System.Drawing.Size(124, 22);
            this.cbPrintSerialNumber.TabIndex = 13;
            this.cbPrintSerialNumber.Text = "打印序列号";
            this.cbPrintSerialNumber.UseVisualStyleBackColor = true;
            // 
            // tbPackCount
            // 
            this.tbPackCount.Location = new System.Drawing.Point(720, 227);
            this.tbPackCount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbPackCount.Name = "tbPackCount";
            this.tbPackCount.Size = new System.Drawing.Size(68, 28);
            this.tbPackCount.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(611, 233);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 18);
            this.label6.TabIndex = 17;
            this.label6.Text = "每子标签数";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(48, 19);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(98, 18);
            this.label7.TabIndex = 2;
            this.label7.Text = "页面设置：";
            // 
            // cbPageSize
            // 
            this.cbPageSize.FormattingEnabled = true;
            this.cbPageSize.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cbPageSize.Location = new System.Drawing.Point(210, 14);
            this.cbPageSize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbPageSize.Name = "cbPageSize";
            this.cbPageSize.Size = new System.Drawing.Size(67, 26);
            this.cbPageSize.TabIndex = 18;
            this.cbPageSize.SelectedIndexChanged += new System.EventHandler(this.cbPageSize_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(158, 19);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 18);
            this.label8.TabIndex = 2;
            this.label8.Text = "横排";
            // 
            // cbShowQR
            // 
            this.cbShowQR.AutoSize = true;
            this.cbShowQR.Location = new System.Drawing.Point(303, 18);
            this.cbShowQR.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbShowQR.Name = "cbShowQR";
            this.cbShowQR.Size = new System.Drawing.Size(142, 22);
            this.cbShowQR.TabIndex = 13;
            this.cbShowQR.Text = "只显示二维码";
            this.cbShowQR.UseVisualStyleBackColor = true;
            // 
            // cbShowProuctDate
            // 
            this.cbShowProuctDate.AutoSize = true;
            this.cbShowProuctDate.Location = new System.Drawing.Point(631, 18);
            this.cbShowProuctDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbShowProuctDate.Name = "cbShowProuctDate";
            this.cbShowProuctDate.Size = new System.Drawing.Size(133, 22);
            this.cbShowProuctDate.TabIndex = 13;
            this.cbShowProuctDate.Text = "显示自定义2";
            this.cbShowProuctDate.UseVisualStyleBackColor = true;
            // 
            // cbShowHegeZhen
            // 
            this.cbShowHegeZhen.AutoSize = true;
            this.cbShowHegeZhen.Location = new System.Drawing.Point(476, 18);
            this.cbShowHegeZhen.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbShowHegeZhen.Name = "cbShowHegeZhen";
            this.cbShowHegeZhen.Size = new System.Drawing.Size(133, 22);
            this.cbShowHegeZhen.TabIndex = 13;
            this.cbShowHegeZhen.Text = "显示自定义1";
            this.cbShowHegeZhen.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbCustom4);
            this.panel1.Controls.Add(this.cbCustom3);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.tbCustom4);
            this.panel1.Controls.Add(this.lblCustmoStr3);
            this.panel1.Controls.Add(this.tbCustom3);
            this.panel1.Controls.Add(this.cbRepeat);
            this.panel1.Controls.Add(this.cbShowQR);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.txtOutFactoryCustomStr);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.txtHeGeZhenCustomStr);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.txtFontSize);
            this.panel1.Controls.Add(this.cbPageSize);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.cbShowProuctDate);
            this.panel1.Controls.Add(this.cbShowHegeZhen);
            this.panel1.Location = new System.Drawing.Point(15, 362);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(783, 221);
            this.panel1.TabIndex = 19;
            // 
            // cbCustom4
            // 
            this.cbCustom4.AutoSize = true;
            this.cbCustom4.Location = new System.Drawing.Point(631, 59);
            this.cbCustom4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbCustom4.Name = "cbCustom4";
            this.cbCustom4.Size = new System.Drawing.Size(133, 22);
            this.cbCustom4.TabIndex = 24;
            this.cbCustom4.Text = "显示自定义4";
            this.cbCustom4.UseVisualStyleBackColor = true;
            // 
            // cbCustom3
            // 
            this.cbCustom3.AutoSize = true;
            this.cbCustom3.Location = new System.Drawing.Point(476, 59);
            this.cbCustom3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbCustom3.Name = "cbCustom3";
            this.cbCustom3.Size = new System.Drawing.Size(133, 22);
            this.cbCustom3.TabIndex = 23;
            this.cbCustom3.Text = "显示自定义3";
            this.cbCustom3.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(30, 182);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(125, 18);
            this.label17.TabIndex = 21;
            this.label17.Text = "自定义文字4：";
            // 
            // tbCustom4
            // 
            this.tbCustom4.Location = new System.Drawing.Point(154, 176);
            this.tbCustom4.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbCustom4.Name = "tbCustom4";
            this.tbCustom4.Size = new System.Drawing.Size(291, 28);
            this.tbCustom4.TabIndex = 20;
            // 
            // lblCustmoStr3
            // 
            this.lblCustmoStr3.AutoSize = true;
            this.lblCustmoStr3.Location = new System.Drawing.Point(30, 142);
            this.lblCustmoStr3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCustmoStr3.Name = "lblCustmoStr3";
            this.lblCustmoStr3.Size = new System.Drawing.Size(125, 18);
            this.lblCustmoStr3.TabIndex = 22;
            this.lblCustmoStr3.Text = "自定义文字3：";
            // 
            // tbCustom3
            // 
            this.tbCustom3.Location = new System.Drawing.Point(154, 136);
            this.tbCustom3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbCustom3.Name = "tbCustom3";
            this.tbCustom3.Size = new System.Drawing.Size(291, 28);
            this.tbCustom3.TabIndex = 19;
            // 
            // cbRepeat
            // 
            this.cbRepeat.AutoSize = true;
            this.cbRepeat.Location = new System.Drawing.Point(476, 102);
            this.cbRepeat.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbRepeat.Name = "cbRepeat";
            this.cbRepeat.Size = new System.Drawing.Size(106, 22);
            this.cbRepeat.TabIndex = 13;
            this.cbRepeat.Text = "横排重复";
            this.cbRepeat.UseVisualStyleBackColor = true;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(30, 101);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(125, 18);
            this.label16.TabIndex = 17;
            this.label16.Text = "自定义文字2：";
            // 
            // txtOutFactoryCustomStr
            // 
            this.txtOutFactoryCustomStr.Location = new System.Drawing.Point(154, 95);
            this.txtOutFactoryCustomStr.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtOutFactoryCustomStr.Name = "txtOutFactoryCustomStr";
            this.txtOutFactoryCustomStr.Size = new System.Drawing.Size(291, 28);
            this.txtOutFactoryCustomStr.TabIndex = 16;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(30, 60);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(125, 18);
            this.label15.TabIndex = 17;
            this.label15.Text = "自定义文字1：";
            // 
            // txtHeGeZhenCustomStr
            // 
            this.txtHeGeZhenCustomStr.Location = new System.Drawing.Point(154, 54);
            this.txtHeGeZhenCustomStr.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtHeGeZhenCustomStr.Name = "txtHeGeZhenCustomStr";
            this.txtHeGeZhenCustomStr.Size = new System.Drawing.Size(291, 28);
            this.txtHeGeZhenCustomStr.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(472, 142);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(152, 18);
            this.label9.TabIndex = 17;
            this.label9.Text = "底部文字字体大小";
            // 
            // txtFontSize
            // 
            this.txtFontSize.Location = new System.Drawing.Point(636, 138);
            this.txtFontSize.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.Size = new System.Drawing.Size(115, 28);
            this.txtFontSize.TabIndex = 16;
            // 
            // cbShowPrintDate
            // 
            this.cbShowPrintDate.AutoSize = true;
            this.cbShowPrintDate.Location = new System.Drawing.Point(549, 132);
            this.cbShowPrintDate.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbShowPrintDate.Name = "cbShowPrintDate";
            this.cbShowPrintDate.Size = new System.Drawing.Size(142, 22);
            this.cbShowPrintDate.TabIndex = 13;
            this.cbShowPrintDate.Text = "显示打印日期";
            this.cbShowPrintDate.UseVisualStyleBackColor = true;
            this.cbShowPrintDate.Visible = false;
            // 
            // lblRunningNumber
            // 
            this.lblRunningNumber.AutoSize = true;
            this.lblRunningNumber.Location = new System.Drawing.Point(405, 83);
            this.lblRunningNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRunningNumber.Name = "lblRunningNumber";
            this.lblRunningNumber.Size = new System.Drawing.Size(98, 18);
            this.lblRunningNumber.TabIndex = 20;
            this.lblRunningNumber.Text = "起始流水号";
            this.lblRunningNumber.Visible = false;
            // 
            // txtRunningNumber
            // 
            this.txtRunningNumber.Location = new System.Drawing.Point(526, 73);
            this.txtRunningNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtRunningNumber.Name = "txtRunningNumber";
            this.txtRunningNumber.Size = new System.Drawing.Size(262, 28);
            this.txtRunningNumber.TabIndex = 21;
            this.txtRunningNumber.Visible = false;
            // 
            // rbPackInnerLabel
            // 
            this.rbPackInnerLabel.AutoSize = true;
            this.rbPackInnerLabel.Location = new System.Drawing.Point(179, 233);
            this.rbPackInnerLabel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rbPackInnerLabel.Name = "rbPackInnerLabel";
            this.rbPackInnerLabel.Size = new System.Drawing.Size(213, 22);
            this.rbPackInnerLabel.TabIndex = 22;
            this.rbPackInnerLabel.TabStop = true;
            this.rbPackInnerLabel.Text = "打印包装标签2-子标签";
            this.rbPackInnerLabel.UseVisualStyleBackColor = true;
            this.rbPackInnerLabel.CheckedChanged += new System.EventHandler(this.rbBarcodeTypePack_CheckedChanged);
            // 
            // rbPackLabel2
            // 
            this.rbPackLabel2.AutoSize = true;
            this.rbPackLabel2.Location = new System.Drawing.Point(179, 287);
            this.rbPackLabel2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rbPackLabel2.Name = "rbPackLabel2";
            this.rbPackLabel2.Size = new System.Drawing.Size(150, 22);
            this.rbPackLabel2.TabIndex = 22;
            this.rbPackLabel2.TabStop = true;
            this.rbPackLabel2.Text = "打印包装标签2";
            this.rbPackLabel2.UseVisualStyleBackColor = true;
            this.rbPackLabel2.CheckedChanged += new System.EventHandler(this.rbBarcodeTypePack_CheckedChanged);
            // 
            // pnlPack
            // 
            this.pnlPack.Controls.Add(this.txtPackEnd);
            this.pnlPack.Controls.Add(this.txtPackDoubleNumber);
            this.pnlPack.Controls.Add(this.txtPackStart);
            this.pnlPack.Controls.Add(this.label11);
            this.pnlPack.Controls.Add(this.label14);
            this.pnlPack.Controls.Add(this.label10);
            this.pnlPack.Location = new System.Drawing.Point(341, 276);
            this.pnlPack.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pnlPack.Name = "pnlPack";
            this.pnlPack.Size = new System.Drawing.Size(458, 78);
            this.pnlPack.TabIndex = 23;
            // 
            // txtPackEnd
            // 
            this.txtPackEnd.Location = new System.Drawing.Point(125, 43);
            this.txtPackEnd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPackEnd.Name = "txtPackEnd";
            this.txtPackEnd.Size = new System.Drawing.Size(98, 28);
            this.txtPackEnd.TabIndex = 1;
            // 
            // txtPackDoubleNumber
            // 
            this.txtPackDoubleNumber.Location = new System.Drawing.Point(368, 6);
            this.txtPackDoubleNumber.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPackDoubleNumber.Name = "txtPackDoubleNumber";
            this.txtPackDoubleNumber.Size = new System.Drawing.Size(80, 28);
            this.txtPackDoubleNumber.TabIndex = 1;
            // 
            // txtPackStart
            // 
            this.txtPackStart.Location = new System.Drawing.Point(125, 5);
            this.txtPackStart.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPackStart.Name = "txtPackStart";
            this.txtPackStart.Size = new System.Drawing.Size(98, 28);
            this.txtPackStart.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 49);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(116, 18);
            this.label11.TabIndex = 0;
            this.label11.Text = "结束包流水号";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(234, 13);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(134, 18);
            this.label14.TabIndex = 0;
            this.label14.Text = "每包装标签数量";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 11);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(116, 18);
            this.label10.TabIndex = 0;
            this.label10.Text = "起始包流水号";
            // 
            // lblPackPrintDesc
            // 
            this.lblPackPrintDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPackPrintDesc.Font = new System.Drawing.Font("宋体", 9F);
            this.lblPackPrintDesc.ForeColor = System.Drawing.Color.Red;
            this.lblPackPrintDesc.Location = new System.Drawing.Point(12, 600);
            this.lblPackPrintDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPackPrintDesc.Name = "lblPackPrintDesc";
            this.lblPackPrintDesc.Size = new System.Drawing.Size(485, 79);
            this.lblPackPrintDesc.TabIndex = 24;
            this.lblPackPrintDesc.Text = "说明：【打印包装标签2】时，请先操作【打印包装标签2-子标签】，然后输入【起始包流水号】和【结束包流水号】；只输入【起始包流水号】，则只打印一个包号；不输则打印当天所有包号。流水号格式：0101-0001(日期-流水号)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(600, 233);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(116, 18);
            this.label12.TabIndex = 17;
            this.label12.Text = "每包子标签数";
            // 
            // txtTotalSub
            // 
            this.txtTotalSub.Location = new System.Drawing.Point(508, 227);
            this.txtTotalSub.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtTotalSub.Name = "txtTotalSub";
            this.txtTotalSub.Size = new System.Drawing.Size(68, 28);
            this.txtTotalSub.TabIndex = 16;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(406, 233);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(98, 18);
            this.label13.TabIndex = 17;
            this.label13.Text = "子标签总数";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(513, 624);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(135, 46);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // rbBarcodeTypePack
            // 
            this.rbBarcodeTypePack.AutoSize = true;
            this.rbBarcodeTypePack.Location = new System.Drawing.Point(179, 180);
            this.rbBarcodeTypePack.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rbBarcodeTypePack.Name = "rbBarcodeTypePack";
            this.rbBarcodeTypePack.Size = new System.Drawing.Size(141, 22);
            this.rbBarcodeTypePack.TabIndex = 22;
            this.rbBarcodeTypePack.TabStop = true;
            this.rbBarcodeTypePack.Text = "打印包装标签";
            this.rbBarcodeTypePack.UseVisualStyleBackColor = true;
            this.rbBarcodeTypePack.CheckedChanged += new System.EventHandler(this.rbBarcodeTypePack_CheckedChanged);
            // 
            // txtPackageCount
            // 
            this.txtPackageCount.Location = new System.Drawing.Point(508, 179);
            this.txtPackageCount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.txtPackageCount.Name = "txtPackageCount";
            this.txtPackageCount.Size = new System.Drawing.Size(68, 28);
            this.txtPackageCount.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(406, 182);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 18);
            this.label4.TabIndex = 17;
            this.label4.Text = "包装数量";
            // 
            // PrintNumberForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(829, 684);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblPackPrintDesc);
            this.Controls.Add(this.pnlPack);
            this.Controls.Add(this.rbPackLabel2);
            this.Controls.Add(this.rbBarcodeTypePack);
            this.Controls.Add(this.rbPackInnerLabel);
            this.Controls.Add(this.txtRunningNumber);
            this.Controls.Add(this.lblRunningNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPackageCount);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtTotalSub);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbPackCount);
            this.Controls.Add(this.cbShowPrintDate);
            this.Controls.Add(this.cbPrintSerialNumber);
            this.Controls.Add(this.rbBarcodeType1);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblProductCategoryName);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.Name = "PrintNumberForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "标签打印参数";
            this.Load += new System.EventHandler(this.PrintNumberForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlPack.ResumeLayout(false);
            this.pnlPack.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbNumber;
        public System.Windows.Forms.RadioButton rbBarcodeType1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label lblProductCategoryName;
        public System.Windows.Forms.CheckBox cbPrintSerialNumber;
        public System.Windows.Forms.TextBox tbPackCount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbPageSize;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.CheckBox cbShowQR;
        public System.Windows.Forms.CheckBox cbShowProuctDate;
        public System.Windows.Forms.CheckBox cbShowHegeZhen;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox txtFontSize;
        public System.Windows.Forms.CheckBox cbShowPrintDate;
        private System.Windows.Forms.Label lblRunningNumber;
        public System.Windows.Forms.RadioButton rbPackInnerLabel;
		public System.Windows.Forms.RadioButton rbPackLabel2;
        private System.Windows.Forms.Panel pnlPack;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblPackPrintDesc;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox txtTotalSub;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtPackDoubleNumber;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnOK;
        public System.Windows.Forms.TextBox txtPackEnd;
        public System.Windows.Forms.TextBox txtPackStart;
        public System.Windows.Forms.RadioButton rbBarcodeTypePack;
        public System.Windows.Forms.TextBox txtPackageCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.TextBox txtOutFactoryCustomStr;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.TextBox txtHeGeZhenCustomStr;
        public System.Windows.Forms.CheckBox cbRepeat;
        public System.Windows.Forms.TextBox txtRunningNumber;
        public System.Windows.Forms.CheckBox cbCustom4;
        public System.Windows.Forms.CheckBox cbCustom3;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.TextBox tbCustom4;
        private System.Windows.Forms.Label lblCustmoStr3;
        public System.Windows.Forms.TextBox tbCustom3;
    }
}
