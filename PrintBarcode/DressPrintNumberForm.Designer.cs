namespace PrintBarcode
{
    partial class DressPrintNumberForm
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
            this.lblProductModel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblProductName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbDressSize = new System.Windows.Forms.ComboBox();
            this.cbDisplayShortName = new System.Windows.Forms.CheckBox();
            this.cbDisplayHeGeZhen = new System.Windows.Forms.CheckBox();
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
            // lblProductModel
            // 
            this.lblProductModel.AutoSize = true;
            this.lblProductModel.Location = new System.Drawing.Point(110, 20);
            this.lblProductModel.Name = "lblProductModel";
            this.lblProductModel.Size = new System.Drawing.Size(11, 12);
            this.lblProductModel.TabIndex = 1;
            this.lblProductModel.Text = "";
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
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Location = new System.Drawing.Point(110, 44);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(11, 12);
            this.lblProductName.TabIndex = 3;
            this.lblProductName.Text = "";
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
            this.tbNumber.Text = "1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "尺码";
            // 
            // cbDressSize
            // 
            this.cbDressSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDressSize.FormattingEnabled = true;
            this.cbDressSize.Location = new System.Drawing.Point(110, 105);
            this.cbDressSize.Name = "cbDressSize";
            this.cbDressSize.Size = new System.Drawing.Size(150, 20);
            this.cbDressSize.TabIndex = 6;
            // 
            // cbDisplayShortName
            // 
            this.cbDisplayShortName.AutoSize = true;
            this.cbDisplayShortName.Checked = true;
            this.cbDisplayShortName.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDisplayShortName.Location = new System.Drawing.Point(110, 138);
            this.cbDisplayShortName.Name = "cbDisplayShortName";
            this.cbDisplayShortName.Size = new System.Drawing.Size(96, 16);
            this.cbDisplayShortName.TabIndex = 7;
            this.cbDisplayShortName.Text = "打印尺码简称";
            this.cbDisplayShortName.UseVisualStyleBackColor = true;
            // 
            // cbDisplayHeGeZhen
            // 
            this.cbDisplayHeGeZhen.AutoSize = true;
            this.cbDisplayHeGeZhen.Checked = true;
            this.cbDisplayHeGeZhen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDisplayHeGeZhen.Location = new System.Drawing.Point(110, 164);
            this.cbDisplayHeGeZhen.Name = "cbDisplayHeGeZhen";
            this.cbDisplayHeGeZhen.Size = new System.Drawing.Size(84, 16);
            this.cbDisplayHeGeZhen.TabIndex = 8;
            this.cbDisplayHeGeZhen.Text = "打印合格证";
            this.cbDisplayHeGeZhen.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(110, 204);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 30);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确定(&O)";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(196, 204);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // DressPrintNumberForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 252);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cbDisplayHeGeZhen);
            this.Controls.Add(this.cbDisplayShortName);
            this.Controls.Add(this.cbDressSize);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblProductModel);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DressPrintNumberForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "服装标签打印参数";
            this.Load += new System.EventHandler(this.DressPrintNumberForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Label lblProductModel;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lblProductName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbNumber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbDressSize;
        private System.Windows.Forms.CheckBox cbDisplayShortName;
        private System.Windows.Forms.CheckBox cbDisplayHeGeZhen;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
