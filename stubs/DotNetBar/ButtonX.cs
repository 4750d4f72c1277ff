// Stands in for DevComponents.DotNetBar.ButtonX, a commercial control no registry serves here.
// A WinForms Button; the <b>...</b> markup its Text may carry is shown as bold text.
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }

        public eDotNetBarStyle Style { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                string text = value ?? "";
                if (text.Contains("<b>"))
                {
                    Font = new Font(Font, FontStyle.Bold);
                }
                base.Text = Regex.Replace(text, "<[^>]*>", "");
            }
        }
    }

    public enum eButtonColor
    {
        Flat
    }

    public enum eDotNetBarStyle
    {
        StyleManagerControlled
    }
}
