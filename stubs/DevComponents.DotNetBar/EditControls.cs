// Stand-in for the DotNetBar UI toolkit, written from the program's calls: the edit controls of
// DevComponents.DotNetBar.Controls and the ComboItem of DevComponents.Editors.
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        private readonly ElementStyle _border = new ElementStyle();

        public ElementStyle Border { get { return _border; } }
        public string WatermarkText { get; set; }
    }

    public class CheckBoxX : CheckBox
    {
        public object CheckValue { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public class GroupPanel : GroupBox
    {
        private readonly ElementStyle _style = new ElementStyle();

        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool DrawTitleBox { get; set; }
        public eTitleImagePosition TitleImagePosition { get; set; }
        public ElementStyle Style { get { return _style; } }
    }

    /// <summary>ComboBox that also draws its items itself when DrawMode is owner-drawn.</summary>
    public class ComboBoxEx : ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (DrawMode != DrawMode.Normal)
            {
                e.DrawBackground();
                if (e.Index >= 0 && e.Index < Items.Count)
                {
                    TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds, e.ForeColor,
                        TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
                e.DrawFocusRectangle();
            }
            base.OnDrawItem(e);
        }
    }
}

namespace DevComponents.Editors
{
    /// <summary>An item of a ComboBoxEx; shows its Text.</summary>
    public class ComboItem
    {
        public string Text { get; set; }

        public override string ToString()
        {
            return Text ?? "";
        }
    }
}
