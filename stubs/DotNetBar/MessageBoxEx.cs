// Stands in for DevComponents.DotNetBar.MessageBoxEx, a commercial control no registry serves
// here. Shows the WinForms MessageBox.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
