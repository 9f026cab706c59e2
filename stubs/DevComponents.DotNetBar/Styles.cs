// Stand-in for the DotNetBar UI toolkit, written from the program's calls: the style objects whose
// properties the designer code sets. They only keep the values.
using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>A colour given directly or by a colour-scheme part.</summary>
    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Look of a PanelEx / TabControlPanel.</summary>
    public class ItemStyle
    {
        private readonly ColorEx _backColor1 = new ColorEx();
        private readonly ColorEx _backColor2 = new ColorEx();
        private readonly ColorEx _borderColor = new ColorEx();
        private readonly ColorEx _foreColor = new ColorEx();

        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get { return _backColor1; } }
        public ColorEx BackColor2 { get { return _backColor2; } }
        public ColorEx BorderColor { get { return _borderColor; } }
        public ColorEx ForeColor { get { return _foreColor; } }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>Look of a GroupPanel, and the border of a TextBoxX.</summary>
    public class ElementStyle
    {
        public string Class { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
    }
}
