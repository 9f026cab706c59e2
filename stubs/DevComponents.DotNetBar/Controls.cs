// Stand-in for the DotNetBar UI toolkit, written from the program's calls: buttons, labels, panels,
// the splitter, the form base and the dock bar as thin subclasses of the WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonX : Button
    {
        public ButtonX()
        {
            this.TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        /// <summary>
        /// ColorTable, Style and ShowSubItems are only stored here and change nothing, unlike
        /// DotNetBar's ButtonX, which draws itself by them.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool ShowSubItems { get; set; }
    }

    public class LabelX : Label
    {
        public bool WordWrap { get; set; }
    }

    public class PanelEx : Panel
    {
        private readonly ItemStyle _style = new ItemStyle();

        public PanelEx()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// These are only stored; the panel paints as a plain WinForms Panel, unlike DotNetBar's
        /// PanelEx, which paints its gradient and border from them.
        /// </summary>
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ItemStyle Style { get { return _style; } }
    }

    public class ExpandableSplitter : Splitter
    {
        /// <summary>
        /// Every colour property here is only stored; it draws as a plain Splitter, without
        /// DotNetBar's grip and expand button.
        /// </summary>
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
    }

    public class Office2007Form : Form
    {
        public Font CaptionFont { get; set; }

        /// <summary>Caption text: the window title.</summary>
        public string TitleText
        {
            get { return this.Text; }
            set { this.Text = value; }
        }
    }

    /// <summary>Docked bar: its Text as a caption above the controls it holds.</summary>
    public class Bar : Panel
    {
        private const int CaptionHeight = 20;

        public Bar()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                return new Rectangle(r.X, r.Y + CaptionHeight, r.Width, Math.Max(0, r.Height - CaptionHeight));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, r);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - 4, CaptionHeight), SystemColors.ActiveCaptionText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    public class DockContainerItem : Component
    {
        public DockContainerItem() { }
        public DockContainerItem(IContainer container) { if (container != null) container.Add(this); }

        public string Name { get; set; }
        public string Text { get; set; }
    }
}
