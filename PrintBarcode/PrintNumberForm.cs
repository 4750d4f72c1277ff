/*
 * Collects, checks and stores the settings for one label print run in a dialog. On load the form
 * copies saved values from application settings into the controls, enables label types by
 * authorization, restores the last label type and shows or hides field groups by customer value.
 * The radio buttons and the page-size combo then switch input groups on and off. OK checks only
 * the enabled or visible fields, writes them back to settings and closes the dialog with OK.
 * productModelId must be set before the form loads, because the running number is read and written
 * under that key.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using PrintBarcode.Tools;

namespace PrintBarcode
{
    /// <summary>
    /// 选择标签个数
    /// </summary>
    public partial class PrintNumberForm : Form
    {
       
        /// <summary>
        /// 产品型号ID 
        /// </summary>
        public string productModelId;

        /// <summary>
        /// InitializeComponent also hooks up the Load, OK click, radio CheckedChanged and page-size
        /// SelectedIndexChanged handlers that the rest of this class relies on.
        /// </summary>
        public PrintNumberForm()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Each check is gated by the same Enabled or Visible test that later decides whether the
        /// value is stored, so hidden or disabled fields are neither checked nor saved. A failed
        /// check shows a message and returns before Save, and btnOK has no DialogResult of its own,
        /// so the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int number = 0;
            if (tbNumber.Enabled == true)
            {
                // Accepted range is 1 to 10000 inclusive; "0", "10001" or non-numeric text is
                // rejected.
                if (!int.TryParse(tbNumber.Text, out number) || number <= 0 || number > 10000)
                {
                    MessageBox.Show("请输入大于0小于10,000的标签数量!");
                    return;
                }
            }
            
            int fontSize = 0;
            if (panel1.Visible)
            {
                // Accepted range is 1 to 19; for example 20 is rejected.
                if (!int.TryParse(txtFontSize.Text, out fontSize) || fontSize <= 0 || fontSize >= 20)
                {
                    MessageBox.Show("底部字体大小请输入大于0小于20之间的数值!");
                    return;
                }
            }
            int currentNumber = 0;
            if (txtRunningNumber.Visible)
            {
				// Customer 1167 enters a free-form serial that must be exactly 18 characters and
				// is never parsed, so currentNumber stays 0. Every other customer with the field
				// shown must enter a positive integer.
				if(Config.LoginUser.Customer.Value == 1167)
				{
					if(string.IsNullOrEmpty(txtRunningNumber.Text))
					{
						MessageBox.Show("请输入序列号!");
						return ;
					}
					// Load pre-fills a six-digit yyMMdd prefix for this customer, so the user must
					// extend it to 18 characters.
					if(txtRunningNumber.Text.Length != 18)
					{
						MessageBox.Show("输入的序列号位数不正确!");
						return ;
					}
				}
				else if (!int.TryParse(txtRunningNumber.Text, out currentNumber) || currentNumber <= 0)
				{
					MessageBox.Show("请输入大于0的流水号!");
					return;
				}

                
            }
            // Stays 0 when txtTotalSub is disabled. It is also reused by the divisibility check
            // below, which relies on both fields being enabled together by the inner-label radio.
            int totalSubCount = 0; //包装标签子标签总数
            if (txtTotalSub.Enabled == true)
            {
                if (string.IsNullOrEmpty(txtTotalSub.Text))
                {
                    MessageBox.Show("请输入子标签总数!");
                    return;
                }
                if (!int.TryParse(txtTotalSub.Text, out totalSubCount) || totalSubCount <= 0)
                {
                    MessageBox.Show("请输入大于0的子标签总数!");
                    return;
                }
            }
            if (tbPackCount.Enabled == true)
            {
                if (string.IsNullOrEmpty(tbPackCount.Text))
                {
                    MessageBox.Show("请输入每子标签数!");
                    return;
                }
                int packcount = 0;
                if (!int.TryParse(tbPackCount.Text, out packcount) || packcount <= 0)
                {
                    MessageBox.Show("请输入大于0的每子标签数!");
                    return;
                }
                // For example, a total of 100 with 20 per label passes, but 30 per label fails
                // because 100 % 30 = 10.
                if (totalSubCount % packcount != 0)
                {
                    MessageBox.Show("子标签总数和每子标签数必须为倍数关系!");
                    return;
                }
            }
            // Only the per-pack count is checked; txtPackStart and txtPackEnd may be blank and are
            // stored as typed.
            if (pnlPack.Enabled == true)
            {
                if (string.IsNullOrEmpty(txtPackDoubleNumber.Text))
                {
                    MessageBox.Show("请输入每包装标签数量 !");
                    return;
                }
                int packdcount = 0;
                if (!int.TryParse(txtPackDoubleNumber.Text, out packdcount) || packdcount <= 0)
                {
                    MessageBox.Show("请输入大于0的每包装标签数量!");
                    return;
                }
            }

            if (txtPackageCount.Enabled == true)
            {
                if (string.IsNullOrEmpty(txtPackageCount.Text))
                {
                    MessageBox.Show("请输入包装数量 !");
                    return;
                }
                int packageCount = 0;
                if (!int.TryParse(txtPackageCount.Text, out packageCount) || packageCount <= 0)
                {
                    MessageBox.Show("请输入大于0的包装数量!");
                    return;
                }
            }
            // Only emptiness is checked here; the text is converted to an integer when saved.
            if (cbPageSize.Enabled == true)
            {
                if (string.IsNullOrEmpty(cbPageSize.Text))
                {
                    MessageBox.Show("请选择横排数量!");
                    return;
                }
            }
            //保存参数
            if (tbNumber.Enabled == true)
            {
                PrintBarcode.Properties.Settings.Default.PrintBarcodeNumber = number;
            }

            PrintBarcode.Properties.Settings.Default.PrintSerialNumber = this.cbPrintSerialNumber.Checked;
            // 标签打印类型
            if (this.rbBarcodeType1.Checked == true)
            {
                // Type codes written here are 0, 3, 4 and 5, the same values Load switches on to
                // restore the selection.
                PrintBarcode.Properties.Settings.Default.CurrentBarcodeType = 0;
            }
            else if (this.rbBarcodeTypePack.Checked == true)
            {
                PrintBarcode.Properties.Settings.Default.CurrentBarcodeType = 3;
            }
            else if (this.rbPackInnerLabel.Checked == true)
            {
                PrintBarcode.Properties.Settings.Default.CurrentBarcodeType = 4;
            }
			else if (this.rbPackLabel2.Checked == true)
			{
				PrintBarcode.Properties.Settings.Default.CurrentBarcodeType = 5;
			}
            else
            {
                // Returning here skips Save, but the values already assigned to Settings.Default
                // above remain set in memory.
                MessageBox.Show("请选择标签打印类型!");
                return;
            }

            // The name has just been cleared, so the following check always passes and the sale
            // address ID is reset to 0 on every confirmation.
            PrintBarcode.Properties.Settings.Default.SaleAddressName = "";
            if (string.IsNullOrEmpty(PrintBarcode.Properties.Settings.Default.SaleAddressName))
            {
                PrintBarcode.Properties.Settings.Default.SaleAddressID = 0;
            }
            if (txtPackageCount.Enabled == true)
            {
                // int.Parse cannot fail here because the same Enabled condition gated the TryParse
                // check above.
                PrintBarcode.Properties.Settings.Default.CountOfPackageInnerBarcode = int.Parse(txtPackageCount.Text);
            }
            if (tbPackCount.Enabled == true)
            {
                PrintBarcode.Properties.Settings.Default.PackageCount = int.Parse(tbPackCount.Text.Trim());
                PrintBarcode.Properties.Settings.Default.TotalSubCount = totalSubCount;
            }
            // Customers for whom Load hides panel1 skip this whole block, so their stored values
            // for these options stay unchanged.
            if (panel1.Visible == true)
            {
                if (cbPageSize.Enabled == true)
                {
                    PrintBarcode.Properties.Settings.Default.PageSize = Convert.ToInt32(cbPageSize.Text);
                }
                // Disabled checkboxes leave their stored values untouched, but ShowOnlyQRCode is
                // always written, including the forced true set when the page size is above 2.
                if (cbShowProuctDate.Enabled == true)
                {
                    PrintBarcode.Properties.Settings.Default.ShowProductDate = cbShowProuctDate.Checked;
                }

                PrintBarcode.Properties.Settings.Default.ShowOnlyQRCode = cbShowQR.Checked;
                if (cbShowHegeZhen.Enabled == true)
                {
                    PrintBarcode.Properties.Settings.Default.ShowHeGeZhen = cbShowHegeZhen.Checked;
                }


                // fontSize holds a value checked against 1 to 19, because the check and this write
                // share the panel1.Visible condition.
                PrintBarcode.Properties.Settings.Default.BottomFontSize = fontSize;
                PrintBarcode.Properties.Settings.Default.HeGeZhenCustomStr = txtHeGeZhenCustomStr.Text;
                PrintBarcode.Properties.Settings.Default.OutFactoryCustomStr = txtOutFactoryCustomStr.Text;
                if (cbCustom3.Enabled)
                {
                    PrintBarcode.Properties.Settings.Default.ShowCustom3 = cbCustom3.Checked;
                }
                if (cbCustom4.Enabled)
                {
                    PrintBarcode.Properties.Settings.Default.ShowCustom4 = cbCustom4.Checked;
                }
                PrintBarcode.Properties.Settings.Default.CustomStr3 = tbCustom3.Text;
                PrintBarcode.Properties.Settings.Default.CustomStr4 = tbCustom4.Text;
            }

            if (cbShowPrintDate.Visible == true)
            {
                PrintBarcode.Properties.Settings.Default.ShowPrintDate = cbShowPrintDate.Checked;
            }

            if(txtRunningNumber.Visible == true)
            {
                // The running number (1167's serial as typed) is stored per product model ID and
                // read back by PrintNumberForm_Load.
                UserLocalConfigSettings.Instance.WriteSetting(productModelId, Config.LoginUser.Customer.Value == 1167 ? txtRunningNumber.Text : currentNumber + "");
            }
            // 包装标签2包流水号                      
            if (pnlPack.Enabled == true)
            {
                PrintBarcode.Properties.Settings.Default.PackStartNumber = txtPackStart.Text;
                PrintBarcode.Properties.Settings.Default.PackEndNumber = txtPackEnd.Text;
                // Start and end numbers are stored as raw strings, while the per-pack count was
                // checked as a positive integer above.
                PrintBarcode.Properties.Settings.Default.PackDoubleCount = int.Parse(txtPackDoubleNumber.Text);
            }
            if (panel1.Visible == true)
            {
                PrintBarcode.Properties.Settings.Default.RepeatFlag = cbRepeat.Checked;
            }

            // Nothing assigned above is persisted until this call.
            PrintBarcode.Properties.Settings.Default.Save();
           
            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Order matters: saved values and radio states come first, then the explicit
        /// CheckedChanged call syncs the enabled groups. rbBarcodeType1 is already checked in the
        /// designer, so restoring type 0 fires no event on its own.
        /// </summary>
        private void PrintNumberForm_Load(object sender, EventArgs e)
        {
            tbNumber.Text = PrintBarcode.Properties.Settings.Default.PrintBarcodeNumber.ToString();
            txtPackageCount.Text = PrintBarcode.Properties.Settings.Default.CountOfPackageInnerBarcode.ToString();
            cbPrintSerialNumber.Checked = PrintBarcode.Properties.Settings.Default.PrintSerialNumber;

            // Only three radios follow the authorization result; rbBarcodeTypePack keeps its
            // designer Enabled state.
            rbBarcodeType1.Enabled = Config.IsPrintBarcodeAuthorized();
            rbPackInnerLabel.Enabled = rbBarcodeType1.Enabled;
            rbPackLabel2.Enabled = rbBarcodeType1.Enabled;


			// 标签打印类型
			switch (Properties.Settings.Default.CurrentBarcodeType)
			{
				// The four radios sit directly on the form, so checking one clears the others. If
				// the saved type's radio is disabled, the selection is left as it is.
				case 3:
					if (rbBarcodeTypePack.Enabled)
					{
						this.rbBarcodeTypePack.Checked = true;
					}
					break;
				case 4:
					if (rbPackInnerLabel.Enabled)
					{
						this.rbPackInnerLabel.Checked = true;
					}
					break;
				case 5:
					if (rbPackLabel2.Enabled)
					{
						this.rbPackLabel2.Checked = true;
					}
					break;
				// Any saved value other than 3, 4 or 5, including 0, restores the plain label
				// type.
				default:
					if (rbBarcodeType1.Enabled)
					{
						this.rbBarcodeType1.Checked = true;
					}
					break;
			}

            // Disabled radios get a suffix appended to their caption so the user sees why they
            // cannot be chosen.
            if (!rbBarcodeType1.Enabled)
            {
                this.rbBarcodeType1.Text = this.rbBarcodeType1.Text + "(没有权限)";
            }
            if (!rbBarcodeTypePack.Enabled)
            {
                this.rbBarcodeTypePack.Text = this.rbBarcodeTypePack.Text + "(没有权限)";
            }
            if (!rbPackInnerLabel.Enabled)
            {
                this.rbPackInnerLabel.Text += "(没有权限)";
            }
            if (!rbPackLabel2.Enabled)
            {
                this.rbPackLabel2.Text += "(没有权限)";
            }
            // Loaded before the CheckedChanged call, which enables pnlPack only when rbPackLabel2
            // is checked.
            txtPackDoubleNumber.Text = Properties.Settings.Default.PackDoubleCount.ToString();
            this.rbBarcodeTypePack_CheckedChanged(null, null);
            this.tbPackCount.Text = PrintBarcode.Properties.Settings.Default.PackageCount.ToString();
            // For these customer values panel1 is hidden and the form shrinks. The early return
            // skips the running number, page-size and panel1 setup, so OK stores none of the
            // panel1 options for them.
            if (Config.LoginUser.Customer.Value == 345 ||
                Config.LoginUser.Customer.Value == 463 ||
                Config.LoginUser.Customer.Value == 483 ||
                Config.LoginUser.Customer.Value == 164 ||
                Config.LoginUser.Customer.Value == 390 ||
                Config.LoginUser.Customer.Value == 533)
            {
                this.panel1.Visible = false;
                // Only customer 390 sees the print-date checkbox. It is made visible after the
                // explicit CheckedChanged call above, so its Enabled state is tied to the
                // plain-label radio only from the next radio change onward.
                if (Config.LoginUser.Customer.Value == 390)
                {
                    this.cbShowPrintDate.Visible = true;
                    this.cbShowPrintDate.Checked = Properties.Settings.Default.ShowPrintDate;
                }
                else
                {
                    this.cbShowPrintDate.Visible = false;
                }
                this.Height = 329;
                return;
            }
            // The running-number field is shown for customers 346, 1167, 1539 and 1484; OK
            // validates and stores it only while it is visible.
            if (Config.LoginUser.Customer.Value == 346)
            {
                lblRunningNumber.Visible = true;
                txtRunningNumber.Visible = true;
            }
            else if (Config.LoginUser.Customer.Value == 1167)
            {
                lblRunningNumber.Visible = true;
                txtRunningNumber.Visible = true;
                lblRunningNumber.Text = "序列号";
                // Gives customer 1167 a six-digit year-month-day prefix, which the 18-character
                // check in OK expects the user to complete.
                txtRunningNumber.Text = DateTime.Now.ToString("yyMMdd");
                txtRunningNumber.Focus();
            }
            else if (Config.LoginUser.Customer.Value == 1539 ||
                Config.LoginUser.Customer.Value == 1484)
            {
                lblRunningNumber.Visible = true;
                txtRunningNumber.Visible = true;
                txtRunningNumber.Focus();
            }
            else
            {
                lblRunningNumber.Visible = false;
                txtRunningNumber.Visible = false;
            }

            cbPageSize.Text = PrintBarcode.Properties.Settings.Default.PageSize.ToString();
            cbShowQR.Checked = PrintBarcode.Properties.Settings.Default.ShowOnlyQRCode;
            cbShowHegeZhen.Checked = PrintBarcode.Properties.Settings.Default.ShowHeGeZhen;
            cbShowProuctDate.Checked = PrintBarcode.Properties.Settings.Default.ShowProductDate;

            txtFontSize.Text = PrintBarcode.Properties.Settings.Default.BottomFontSize.ToString();
            txtHeGeZhenCustomStr.Text = PrintBarcode.Properties.Settings.Default.HeGeZhenCustomStr;
            txtOutFactoryCustomStr.Text = PrintBarcode.Properties.Settings.Default.OutFactoryCustomStr;
            cbRepeat.Checked = PrintBarcode.Properties.Settings.Default.RepeatFlag;
            cbCustom3.Checked = PrintBarcode.Properties.Settings.Default.ShowCustom3;
            cbCustom4.Checked = PrintBarcode.Properties.Settings.Default.ShowCustom4;
            tbCustom3.Text = PrintBarcode.Properties.Settings.Default.CustomStr3;
            tbCustom4.Text = PrintBarcode.Properties.Settings.Default.CustomStr4;
            // A value saved for this product model replaces any prefill, including 1167's date
            // prefix. It is read even when the field stays hidden.
            string value = UserLocalConfigSettings.Instance.ReadSetting(productModelId);
            if (!string.IsNullOrEmpty(value))
            {
                txtRunningNumber.Text = value;
            }
            // Applies the page-size restrictions to the value just loaded, since setting the combo
            // text in code does not reliably raise this event.
            this.cbPageSize_SelectedIndexChanged(sender, null);
            // Only customer 2346 gets a different caption for custom text 3.
            if (Config.LoginUser.Customer.Value == 2346)
            {
                lblCustmoStr3.Text = "型号：";
            }
        }

        /// <summary>
        /// Shared by all four label-type radios, so it runs for both the unchecked and the newly
        /// checked radio on each switch and must give the same result either time. It reads only
        /// the current Checked states.
        /// </summary>
        private void rbBarcodeTypePack_CheckedChanged(object sender, EventArgs e)
        {
            if (cbShowPrintDate.Visible == true)
            {
                cbShowPrintDate.Enabled = rbBarcodeType1.Checked;
            }
            // The chained assignment shows the explanation label and enables the pack-number panel
            // together, only for rbPackLabel2.
            pnlPack.Enabled = lblPackPrintDesc.Visible = rbPackLabel2.Checked;
            txtTotalSub.Enabled = rbPackInnerLabel.Checked;
            tbPackCount.Enabled = rbPackInnerLabel.Checked;
            txtPackageCount.Enabled = rbBarcodeTypePack.Checked;
            // The label count is used by the plain and pack types; the two pack-label-2 variants
            // take their counts from other fields.
            if (rbBarcodeType1.Checked == true || rbBarcodeTypePack.Checked == true)
            {
                tbNumber.Enabled = true;
            }
            else
            {
                tbNumber.Enabled = false;
            }
            if (rbBarcodeType1.Checked == true)
            {
                cbPageSize.Enabled = true;
                // The list is rebuilt with integers in place of the designer's strings, and the
                // saved size is put back as text.
                this.cbPageSize.Items.Clear();
                // Customers 949 and 530 may choose only 1 or 2 labels per row for plain labels;
                // others get 1 to 4.
                if (Config.LoginUser.Customer.Value == 949 || 
                    Config.LoginUser.Customer.Value == 530)
                {
                    this.cbPageSize.Items.AddRange(new object[] {
            1,2});
                }
                else
                {
                    this.cbPageSize.Items.AddRange(new object[] {
            1,2,3,4});
                }
                cbPageSize.Text = PrintBarcode.Properties.Settings.Default.PageSize.ToString();
            }
            else if (rbPackLabel2.Checked == true || rbBarcodeTypePack.Checked == true || rbPackInnerLabel.Checked == true)
            {
                cbPageSize.Enabled = true;
                this.cbPageSize.Items.Clear();
                this.cbPageSize.Items.AddRange(new object[] { 1, 2 });
                // Pack types allow only 1 or 2. A saved size above 2 shows the first item, 1, and
                // the stored setting changes only when OK writes the combo value.
                if (PrintBarcode.Properties.Settings.Default.PageSize > 2)
                {
                    this.cbPageSize.SelectedIndex = 0;
                }
                else
                {
                    cbPageSize.Text = PrintBarcode.Properties.Settings.Default.PageSize.ToString();
                }
            }
            else
            {
                // Reached only when no label-type radio is checked.
                cbPageSize.Enabled = false;
            }
            // Custom text and QR options apply only to plain labels, and
            // cbPageSize_SelectedIndexChanged then disables some of them again when the size is
            // above 2.
            cbShowQR.Enabled = txtHeGeZhenCustomStr.Enabled = txtOutFactoryCustomStr.Enabled = cbShowHegeZhen.Enabled = cbShowProuctDate.Enabled = cbCustom3.Enabled = cbCustom4.Enabled = rbBarcodeType1.Checked;
            // Re-applies the page-size limits after the blanket enable above, which may have
            // turned on controls that a size above 2 must keep off.
            if (rbBarcodeType1.Checked == true)
            {
                this.cbPageSize_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// A size above 2 locks the QR-only box checked and disables the custom text fields and the
        /// two related checkboxes; for example, size 3 forces QR-only. A size of 1 or 2 turns them
        /// back on only for plain labels. cbCustom3, cbCustom4 and their text boxes are not changed
        /// here.
        /// </summary>
        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            int pageSize = Convert.ToInt32(cbPageSize.Text);
            if (pageSize > 2)
            {
                txtHeGeZhenCustomStr.Enabled = txtOutFactoryCustomStr.Enabled = cbShowHegeZhen.Enabled = false;
                cbShowProuctDate.Enabled = false;
                cbShowQR.Checked = true;
                cbShowQR.Enabled = false;
            }
            else
            {
                if (rbBarcodeType1.Checked == true)
                {
                    txtHeGeZhenCustomStr.Enabled = txtOutFactoryCustomStr.Enabled = cbShowHegeZhen.Enabled = true;
                    cbShowProuctDate.Enabled = true;
                    cbShowQR.Enabled = true;
                }
            }
        }
    }
}
