namespace PrintBarcode
{
    partial class MainForm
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuProductModel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSaleM = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuProductModel,
            this.menuSaleM});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 25);
            this.menuStrip1.TabIndex = 0;
            // 
            // menuProductModel
            // 
            this.menuProductModel.Name = "menuProductModel";
            this.menuProductModel.Size = new System.Drawing.Size(80, 21);
            this.menuProductModel.Text = "二维码打印";
            this.menuProductModel.Click += new System.EventHandler(this.menuProductModel_Click);
            // 
            // menuSaleM
            // 
            this.menuSaleM.Name = "menuSaleM";
            this.menuSaleM.Size = new System.Drawing.Size(56, 21);
            this.menuSaleM.Text = "销售单";
            this.menuSaleM.Click += new System.EventHandler(this.menuSaleM_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "条码打印";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuProductModel;
        private System.Windows.Forms.ToolStripMenuItem menuSaleM;
    }
}
