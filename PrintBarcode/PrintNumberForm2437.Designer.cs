namespace PrintBarcode
{
    partial class PrintNumberForm2437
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
            this.label1 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblProductCategoryName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBarPre = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtRunningNumber = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSerialNumberLen = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtProductNameTitle = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtIDTitle = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "产品型号：";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(110, 20);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(11, 12);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "产品名称：";
            // 
            // lblProductCategoryName
            // 
            this.lblProductCategoryName.AutoSize = true;
            this.lblProductCategoryName.Location = new System.Drawing.Point(110, 44);
            this.lblProductCategoryName.Name = "lblProductCategoryName";
            this.lblProductCategoryName.Size = new System.Drawing.Size(11, 12);
            this.lblProductCategoryName.TabIndex = 3;
            this.lblProductCategoryName.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "打印标签数量";
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(110, 75);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(150, 21);
            this.tbNumber.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "条码前缀";
            // 
            // txtBarPre
            // 
            this.txtBarPre.Location = new System.Drawing.Point(110, 105);
            this.txtBarPre.Name = "txtBarPre";
            this.txtBarPre.Size = new System.Drawing.Size(150, 21);
            this.txtBarPre.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "起始流水号";
            // 
            // txtRunningNumber
            // 
            this.txtRunningNumber.Location = new System.Drawing.Point(110, 135);
            this.txtRunningNumber.Name = "txtRunningNumber";
            this.txtRunningNumber.Size = new System.Drawing.Size(150, 21);
            this.txtRunningNumber.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 169);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "流水号位数";
            // 
            // txtSerialNumberLen
            // 
            this.txtSerialNumberLen.Location = new System.Drawing.Point(110, 165);
            this.txtSerialNumberLen.Name = "txtSerialNumberLen";
            this.txtSerialNumberLen.Size = new System.Drawing.Size(150, 21);
            this.txtSerialNumberLen.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(24, 199);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "品名标题";
            // 
            // txtProductNameTitle
            // 
            this.txtProductNameTitle.Location = new System.Drawing.Point(110, 195);
            this.txtProductNameTitle.Name = "txtProductNameTitle";
            this.txtProductNameTitle.Size = new System.Drawing.Size(150, 21);
            this.txtProductNameTitle.TabIndex = 9;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(24, 229);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "序号标题";
            // 
            // txtIDTitle
            // 
            this.txtIDTitle.Location = new System.Drawing.Point(110, 225);
            this.txtIDTitle.Name = "txtIDTitle";
            this.txtIDTitle.Size = new System.Drawing.Size(150, 21);
            this.txtIDTitle.TabIndex = 10;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(110, 268);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 30);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(196, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // PrintNumberForm2437
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 316);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtIDTitle);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtProductNameTitle);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtSerialNumberLen);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtRunningNumber);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtBarPre);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblProductCategoryName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintNumberForm2437";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "标签打印参数";
            this.Load += new System.EventHandler(this.PrintNumberForm2437_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lblProductCategoryName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbNumber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBarPre;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtRunningNumber;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSerialNumberLen;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtProductNameTitle;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtIDTitle;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
