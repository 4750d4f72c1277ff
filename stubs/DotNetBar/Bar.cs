// Stands in for DevComponents.DotNetBar (Bar, BaseItem, ButtonItem), a commercial control suite no
// registry serves here. Thin subclasses of the WinForms ToolStrip and its buttons.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// 工具栏：ToolStrip，设计器可对它 BeginInit/EndInit。
    /// </summary>
    public class Bar : ToolStrip, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>
    /// 工具栏项的基类。
    /// </summary>
    public class BaseItem : ToolStripButton
    {
    }

    /// <summary>
    /// 工具栏按钮。
    /// </summary>
    public class ButtonItem : BaseItem
    {
        private eButtonStyle buttonStyle;

        public eButtonStyle ButtonStyle
        {
            get { return buttonStyle; }
            set
            {
                buttonStyle = value;
                DisplayStyle = value == eButtonStyle.ImageAndText ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
            }
        }
    }

    public enum eButtonStyle
    {
        Default,
        ImageAndText
    }
}
