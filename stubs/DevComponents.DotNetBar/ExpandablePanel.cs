// Stand-in for the DotNetBar UI toolkit, written from the program's calls: a panel with a title bar
// that collapses to its title and expands again, raising ExpandedChanging / ExpandedChanged.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void ExpandChangeEventHandler(object sender, ExpandedChangeEventArgs e);

    public class ExpandedChangeEventArgs : EventArgs
    {
        public ExpandedChangeEventArgs(bool newExpandedValue)
        {
            NewExpandedValue = newExpandedValue;
        }

        public bool NewExpandedValue { get; private set; }
        public bool Cancel { get; set; }
    }

    public class ExpandablePanel : PanelEx
    {
        /// <summary>
        /// The title is fixed at 26 pixels here, where DotNetBar's ExpandablePanel has a settable
        /// TitleHeight.
        /// </summary>
        private const int TitleHeight = 26;
        private bool _expanded = true;
        private int _expandedHeight;
        private string _titleText = "";

        public event ExpandChangeEventHandler ExpandedChanging;
        public event ExpandChangeEventHandler ExpandedChanged;

        public ExpandablePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string TitleText
        {
            get { return _titleText; }
            set { _titleText = value ?? ""; Invalidate(new Rectangle(0, 0, Width, TitleHeight)); }
        }

        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (value == _expanded) return;
                ExpandedChangeEventArgs e = new ExpandedChangeEventArgs(value);
                if (ExpandedChanging != null) ExpandedChanging(this, e);
                // a handler may already have made the change (it collapses every panel)
                if (e.Cancel || value == _expanded) return;
                if (!value) _expandedHeight = Height;
                _expanded = value;
                // Collapses only by height, up to its title; DotNetBar's panel can also collapse
                // sideways by its CollapseDirection.
                Height = value ? Math.Max(_expandedHeight, TitleHeight) : TitleHeight;
                Invalidate();
                if (ExpandedChanged != null) ExpandedChanged(this, e);
            }
        }

        /// <summary>While collapsed, a new height is kept for the next expand and the panel stays at its title.</summary>
        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (!_expanded && height != TitleHeight)
            {
                if ((specified & BoundsSpecified.Height) != 0) _expandedHeight = height;
                height = TitleHeight;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                return new Rectangle(r.X, r.Y + TitleHeight, r.Width, Math.Max(0, r.Height - TitleHeight));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, 0, Width, TitleHeight);
            using (Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(title, Color.FromArgb(227, 239, 255), Color.FromArgb(175, 210, 255), 90f))
                e.Graphics.FillRectangle(b, title);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(e.Graphics, _titleText, new Font(Font, FontStyle.Bold), new Rectangle(6, 0, Width - 30, TitleHeight),
                ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(e.Graphics, _expanded ? "\u25B2" : "\u25BC", Font, new Rectangle(Width - 24, 0, 20, TitleHeight),
                ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < TitleHeight) Expanded = !Expanded;
        }
    }
}
