namespace PrintBarcode
{
    partial class PrintFromExcelForm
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.BtnSelectExcelFile = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.dataGridViewX1 = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.型号 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.品名 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.颜色 = new DevComponents.DotNetBar.Controls.DataGridViewTextBoxDropDownColumn();
            this.尺码 = new DevComponents.DotNetBar.Controls.DataGridViewTextBoxDropDownColumn();
            this.打印数量 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.备注 = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnSelectExcelFile
            // 
            this.BtnSelectExcelFile.Location = new System.Drawing.Point(22, 389);
            this.BtnSelectExcelFile.Name = "BtnSelectExcelFile";
            this.BtnSelectExcelFile.Size = new System.Drawing.Size(180, 31);
            this.BtnSelectExcelFile.TabIndex = 16;
            this.BtnSelectExcelFile.Text = "重新选择Excel数据文件...";
            this.BtnSelectExcelFile.UseVisualStyleBackColor = true;
            this.BtnSelectExcelFile.Visible = false;
            this.BtnSelectExcelFile.Click += new System.EventHandler(this.BtnSelectExcelFile_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(630, 394);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.btnOK.Location = new System.Drawing.Point(511, 394);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 30);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "<b>确定(&O)</b>";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.型号,
            this.品名,
            this.颜色,
            this.尺码,
            this.打印数量,
            this.备注});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(22, 25);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReadOnly = true;
            this.dataGridViewX1.RowTemplate.Height = 25;
            this.dataGridViewX1.Size = new System.Drawing.Size(758, 356);
            this.dataGridViewX1.TabIndex = 17;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "*.xls";
            this.openFileDialog1.Filter = "excel|*.xls|全部文件|*.*";
            this.openFileDialog1.Title = "请选择打印Excel数据文件";
            // 
            // 型号
            // 
            this.型号.DataPropertyName = "ProductModelName";
            this.型号.HeaderText = "型号";
            this.型号.Name = "型号";
            this.型号.ReadOnly = true;
            this.型号.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.型号.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.型号.Width = 150;
            // 
            // 品名
            // 
            this.品名.DataPropertyName = "ProductCategoryName";
            this.品名.HeaderText = "品名";
            this.品名.Name = "品名";
            this.品名.ReadOnly = true;
            this.品名.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.品名.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.品名.Width = 150;
            // 
            // 颜色
            // 
            this.颜色.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.颜色.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.颜色.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.颜色.BackgroundStyle.Class = "DataGridViewIpAddressBorder";
            this.颜色.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.颜色.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.颜色.DataPropertyName = "Color";
            this.颜色.FillWeight = 80F;
            this.颜色.ForeColor = System.Drawing.SystemColors.ControlText;
            this.颜色.HeaderText = "颜色";
            this.颜色.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.颜色.Name = "颜色";
            this.颜色.PasswordChar = '\0';
            this.颜色.ReadOnly = true;
            this.颜色.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.颜色.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.颜色.Text = "";
            this.颜色.Width = 80;
            // 
            // 尺码
            // 
            this.尺码.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.尺码.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.尺码.BackColor = System.Drawing.SystemColors.Window;
            // 
            // 
            // 
            this.尺码.BackgroundStyle.Class = "DataGridViewIpAddressBorder";
            this.尺码.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.尺码.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.尺码.DataPropertyName = "DressSizeShortName";
            this.尺码.FillWeight = 80F;
            this.尺码.ForeColor = System.Drawing.SystemColors.ControlText;
            this.尺码.HeaderText = "尺码";
            this.尺码.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.尺码.Name = "尺码";
            this.尺码.PasswordChar = '\0';
            this.尺码.ReadOnly = true;
            this.尺码.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.尺码.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.尺码.Text = "";
            this.尺码.Width = 80;
            // 
            // 打印数量
            // 
            this.打印数量.DataPropertyName = "Count";
            this.打印数量.HeaderText = "打印数量";
            this.打印数量.Name = "打印数量";
            this.打印数量.ReadOnly = true;
            this.打印数量.Width = 80;
            // 
            // 备注
            // 
            this.备注.DataPropertyName = "Remark";
            this.备注.HeaderText = "备注";
            this.备注.Name = "备注";
            this.备注.ReadOnly = true;
            this.备注.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.备注.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.备注.Width = 250;
            // 
            // PrintFromExcelForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(803, 438);
            this.Controls.Add(this.dataGridViewX1);
            this.Controls.Add(this.BtnSelectExcelFile);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "PrintFromExcelForm";
            this.Text = "打印二维码型号列表";
            this.Load += new System.EventHandler(this.PrintFromExcelForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button BtnSelectExcelFile;
        private System.Windows.Forms.Button btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewX1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn 型号;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn 品名;
        private DevComponents.DotNetBar.Controls.DataGridViewTextBoxDropDownColumn 颜色;
        private DevComponents.DotNetBar.Controls.DataGridViewTextBoxDropDownColumn 尺码;
        private System.Windows.Forms.DataGridViewTextBoxColumn 打印数量;
        private DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn 备注;
    }
}
