/*
 * Collects the settings for printing garment labels: how many labels, which size, and two print
 * flags. On load it fills the size dropdown from the size list that the web service returns. OK
 * validates the input, copies it into the public fields and closes the dialog with
 * DialogResult.OK, so callers should read those fields only after ShowDialog returns OK. Cancel
 * closes without touching them.
 */
using System;
using System.Windows.Forms;
using PrintBarcode.Tools;

namespace PrintBarcode
{
    /// <summary>
    /// 服装标签打印参数
    /// </summary>
    public partial class DressPrintNumberForm : Form
    {
        /// <summary>
        /// 打印标签数量
        /// </summary>
        public int printCount;
        /// <summary>
        /// 尺码
        /// </summary>
        public string dressSize;
        /// <summary>
        /// 尺码简称
        /// </summary>
        public string dressSizeShortName;
        /// <summary>
        /// 是否打印合格证
        /// </summary>
        public bool displayHeGeZhen;
        /// <summary>
        /// 是否打印尺码简称
        /// </summary>
        public bool displayShortName;

        public DressPrintNumberForm()
        {
            InitializeComponent();
        }

        private void DressPrintNumberForm_Load(object sender, EventArgs e)
        {
            BrisaVel.Service ss = new VALSAREXWebService();
            // A null result leaves the dropdown empty, and OK is then always refused because no
            // size can be selected.
            BrisaVel.DressSize[] sizes = ss.GetDressSizes();
            if (sizes != null)
            {
                foreach (BrisaVel.DressSize size in sizes)
                {
                    cbDressSize.Items.Add(new SizeItem(size));
                }
            }
            // The guard is needed because setting SelectedIndex to 0 on an empty ComboBox throws
            // ArgumentOutOfRangeException.
            if (cbDressSize.Items.Count > 0)
            {
                cbDressSize.SelectedIndex = 0;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int number = 0;
            // Accepts 1 to 10000 inclusive, as PrintNumberForm does.
            if (!int.TryParse(tbNumber.Text, out number) || number <= 0 || number > 10000)
            {
                MessageBox.Show("请输入大于0小于10,000的标签数量!");
                return;
            }
            SizeItem item = cbDressSize.SelectedItem as SizeItem;
            if (item == null)
            {
                MessageBox.Show("请选择尺码!");
                return;
            }
            printCount = number;
            dressSize = item.Size.DressSize1;
            dressSizeShortName = item.Size.DressSizeShortName;
            displayHeGeZhen = cbDisplayHeGeZhen.Checked;
            displayShortName = cbDisplayShortName.Checked;

            // The fields are assigned before this line so they are complete when the dialog
            // closes. The early returns above keep the dialog open for correction.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 尺码下拉项，显示为“尺码(简称)”
        /// </summary>
        private class SizeItem
        {
            public BrisaVel.DressSize Size;

            public SizeItem(BrisaVel.DressSize size)
            {
                Size = size;
            }

            public override string ToString()
            {
                // The ComboBox shows this text, so a size "XL" with short name "X" appears as
                // "XL(X)".
                return string.Format("{0}({1})", Size.DressSize1, Size.DressSizeShortName);
            }
        }
    }
}
