// Stands in for DevComponents.DotNetBar.GroupPanel and ElementStyle, commercial controls no
// registry serves here. A WinForms Panel; the style values the designers set are kept, not drawn.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class GroupPanel : Panel
    {
        private readonly ElementStyle style = new ElementStyle();
        private readonly ElementStyle styleMouseDown = new ElementStyle();
        private readonly ElementStyle styleMouseOver = new ElementStyle();

        /// <summary>
        /// No caption is shown: a Panel does not paint its Text, while the DotNetBar GroupPanel
        /// draws its Text as a title. A plain single border also takes the place of the styled one.
        /// </summary>
        public GroupPanel()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        public ElementStyle Style
        {
            get { return style; }
        }

        public ElementStyle StyleMouseDown
        {
            get { return styleMouseDown; }
        }

        public ElementStyle StyleMouseOver
        {
            get { return styleMouseOver; }
        }
    }

    /// <summary>
    /// 外观样式（颜色方案、边框、圆角、文字对齐）。
    /// </summary>
    public class ElementStyle
    {
        public string Class { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public int BorderBottomWidth { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public int BorderLeftWidth { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderRightWidth { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderTopWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
    }

    public enum eColorSchemePart
    {
        None,
        PanelBackground,
        PanelBackground2,
        PanelBorder,
        PanelText
    }

    public enum eStyleBorderType
    {
        None,
        Solid
    }

    public enum eCornerType
    {
        Square,
        Rounded
    }

    public enum eStyleTextAlignment
    {
        Near,
        Center
    }
}
