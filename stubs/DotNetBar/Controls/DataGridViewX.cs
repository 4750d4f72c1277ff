// Stands in for DevComponents.DotNetBar.Controls (DataGridViewX, DataGridViewLabelXColumn,
// DataGridViewTextBoxDropDownColumn), commercial controls no registry serves here. Thin
// subclasses of the WinForms DataGridView and its text column.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
    }

    /// <summary>
    /// 只读文字列。
    /// </summary>
    public class DataGridViewLabelXColumn : DataGridViewTextBoxColumn
    {
    }

    /// <summary>
    /// 带下拉的文字列；编辑框的属性只保存，单元格颜色用于列的默认样式。
    /// </summary>
    public class DataGridViewTextBoxDropDownColumn : DataGridViewTextBoxColumn
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle
        {
            get { return backgroundStyle; }
        }

        public AutoCompleteMode AutoCompleteMode { get; set; }
        public AutoCompleteSource AutoCompleteSource { get; set; }
        public CharacterCasing CharacterCasing { get; set; }
        public ImeMode ImeMode { get; set; }
        public char PasswordChar { get; set; }
        public RightToLeft RightToLeft { get; set; }
        public string Text { get; set; }

        public Color BackColor
        {
            get { return DefaultCellStyle.BackColor; }
            set { DefaultCellStyle.BackColor = value; }
        }

        public Color ForeColor
        {
            get { return DefaultCellStyle.ForeColor; }
            set { DefaultCellStyle.ForeColor = value; }
        }
    }
}
