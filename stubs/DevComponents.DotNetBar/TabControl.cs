// Stand-in for the DotNetBar UI toolkit, written from the program's calls: a tab control whose tabs
// (TabItem) each show one TabControlPanel, with cancellable SelectedTabChanging and SelectedTabChanged.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Holds the delegate types of the tab events.</summary>
    public class TabStrip : Control
    {
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);
        public delegate void SelectedTabChangingEventHandler(object sender, TabStripTabChangingEventArgs e);
    }

    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab)
        {
            OldTab = oldTab;
            NewTab = newTab;
        }

        public TabItem OldTab { get; private set; }
        public TabItem NewTab { get; private set; }
    }

    public class TabStripTabChangingEventArgs : EventArgs
    {
        public TabStripTabChangingEventArgs(TabItem oldTab, TabItem newTab)
        {
            OldTab = oldTab;
            NewTab = newTab;
        }

        public TabItem OldTab { get; private set; }
        public TabItem NewTab { get; private set; }
        public bool Cancel { get; set; }
    }

    public class TabItem : Component
    {
        private string _text = "";
        private bool _visible = true;

        public TabItem() { }
        public TabItem(IContainer container) { if (container != null) container.Add(this); }

        internal TabControl Owner { get; set; }

        private Control _attached;

        public string Name { get; set; }

        /// <summary>The panel shown while this tab is selected.</summary>
        public Control AttachedControl
        {
            get { return _attached; }
            set { _attached = value; if (Owner != null) Owner.UpdatePanels(); }
        }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? ""; if (Owner != null) Owner.TabVisibleChanged(this); }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; if (Owner != null) Owner.TabVisibleChanged(this); }
        }

        public bool IsSelected
        {
            get { return Owner != null && Owner.SelectedTab == this; }
        }

        public override string ToString()
        {
            return _text;
        }
    }

    public class TabsCollection : CollectionBase
    {
        private readonly TabControl _owner;

        internal TabsCollection(TabControl owner)
        {
            _owner = owner;
        }

        public int Add(TabItem item)
        {
            return List.Add(item);
        }

        public TabItem this[int index]
        {
            get { return (TabItem)List[index]; }
        }

        /// <summary>The tab with this Name, or null.</summary>
        public TabItem this[string name]
        {
            get
            {
                foreach (TabItem t in List)
                {
                    if (t.Name == name) return t;
                }
                return null;
            }
        }

        public int IndexOf(TabItem item)
        {
            return List.IndexOf(item);
        }

        public bool Contains(TabItem item)
        {
            return List.Contains(item);
        }

        public void Remove(TabItem item)
        {
            List.Remove(item);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((TabItem)value).Owner = _owner;
            _owner.TabsChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((TabItem)value).Owner = null;
            _owner.TabsChanged();
        }

        protected override void OnClearComplete()
        {
            _owner.TabsChanged();
        }
    }

    public class TabControlPanel : PanelEx
    {
        public TabItem TabItem { get; set; }
    }

    /// <summary>Tab headers in a strip at the top; the panel of the selected tab fills the rest.</summary>
    public class TabControl : Control, ISupportInitialize
    {
        private const int RowHeight = 22;
        private int _stripHeight = RowHeight + 2;
        private readonly TabsCollection _tabs;
        private TabItem _selected;
        private int _pendingIndex = -1;
        private bool _initializing;

        public event TabStrip.SelectedTabChangingEventHandler SelectedTabChanging;
        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;

        public TabControl()
        {
            _tabs = new TabsCollection(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw |
                ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public TabsCollection Tabs { get { return _tabs; } }
        /// <summary>
        /// CanReorderTabs, Style and TabLayoutType are only stored: this stub never lets tabs be
        /// dragged, draws one look, and wraps headers onto more rows whenever they are too wide,
        /// while DotNetBar's control reorders, styles and lays out its tabs by these properties.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }

        public TabItem SelectedTab
        {
            get { return _selected; }
            set { Select(value, !_initializing); }
        }

        public int SelectedTabIndex
        {
            get { return _selected == null ? -1 : _tabs.IndexOf(_selected); }
            set
            {
                if (_initializing || value < 0 || value >= _tabs.Count)
                {
                    _pendingIndex = value;
                    return;
                }
                Select(_tabs[value], true);
            }
        }

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            if (_pendingIndex >= 0 && _pendingIndex < _tabs.Count)
            {
                Select(_tabs[_pendingIndex], false);
            }
            _pendingIndex = -1;
            UpdatePanels();
        }

        /// <summary>
        /// The headers are always at the top here; DotNetBar's TabControl can put them on any side
        /// by its TabAlignment.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                return new Rectangle(r.X, r.Y + _stripHeight, r.Width, Math.Max(0, r.Height - _stripHeight));
            }
        }

        /// <summary>Makes a tab the selected one; with raise, Changing may cancel and Changed follows.</summary>
        private void Select(TabItem tab, bool raise)
        {
            if (tab == _selected) return;
            TabItem old = _selected;
            if (raise)
            {
                TabStripTabChangingEventArgs e = new TabStripTabChangingEventArgs(old, tab);
                if (SelectedTabChanging != null) SelectedTabChanging(this, e);
                if (e.Cancel) return;
            }
            _selected = tab;
            UpdatePanels();
            UpdateStrip();
            if (raise && SelectedTabChanged != null)
            {
                SelectedTabChanged(this, new TabStripTabChangedEventArgs(old, tab));
            }
        }

        internal void TabsChanged()
        {
            if (_selected != null && !_tabs.Contains(_selected)) _selected = null;
            if (_selected == null)
            {
                if (!_initializing && _pendingIndex >= 0 && _pendingIndex < _tabs.Count)
                {
                    _selected = _tabs[_pendingIndex];
                    _pendingIndex = -1;
                }
                else
                {
                    _selected = FirstVisible();
                }
            }
            UpdatePanels();
            UpdateStrip();
        }

        /// <summary>A tab shown, hidden or renamed: headers are laid out again. A hidden selected tab stays selected until the code selects another.</summary>
        internal void TabVisibleChanged(TabItem tab)
        {
            UpdateStrip();
        }

        private TabItem FirstVisible()
        {
            foreach (TabItem t in _tabs)
            {
                if (t.Visible) return t;
            }
            return null;
        }

        internal void UpdatePanels()
        {
            foreach (TabItem t in _tabs)
            {
                if (t.AttachedControl == null) continue;
                bool show = t == _selected;
                t.AttachedControl.Visible = show;
                if (show) t.AttachedControl.BringToFront();
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            UpdatePanels();
        }

        /// <summary>Header rectangles of the visible tabs, left to right, wrapping to more rows when too wide.</summary>
        private ArrayList HeaderRects()
        {
            ArrayList list = new ArrayList();
            int x = 2, y = 2;
            foreach (TabItem t in _tabs)
            {
                if (!t.Visible) continue;
                Font f = (t == _selected && SelectedTabFont != null) ? SelectedTabFont : Font;
                int w = Math.Max(TextRenderer.MeasureText(t.Text, f).Width + 16, 30);
                if (x > 2 && x + w > Width - 2)
                {
                    x = 2;
                    y += RowHeight;
                }
                list.Add(new object[] { t, new Rectangle(x, y, w, RowHeight) });
                x += w + 1;
            }
            return list;
        }

        /// <summary>Recomputes the header height; the panels are laid out again when it changes.</summary>
        private void UpdateStrip()
        {
            int h = RowHeight + 2;
            foreach (object[] r in HeaderRects()) h = Math.Max(h, ((Rectangle)r[1]).Bottom);
            if (h != _stripHeight)
            {
                _stripHeight = h;
                PerformLayout();
            }
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            UpdateStrip();
            base.OnResize(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Color back = BackColor.A == 0 ? SystemColors.Control : BackColor;
            using (Brush b = new SolidBrush(back)) g.FillRectangle(b, ClientRectangle);
            foreach (object[] h in HeaderRects())
            {
                TabItem t = (TabItem)h[0];
                Rectangle r = (Rectangle)h[1];
                bool sel = t == _selected;
                Color fill = sel ? Color.FromArgb(253, 253, 254) : Color.FromArgb(210, 225, 245);
                using (Brush b = new SolidBrush(fill)) g.FillRectangle(b, r);
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width, r.Height - (sel ? 0 : 1));
                Font f = (sel && SelectedTabFont != null) ? SelectedTabFont : Font;
                TextRenderer.DrawText(g, t.Text, f, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            g.DrawLine(SystemPens.ControlDark, 0, _stripHeight - 1, Width, _stripHeight - 1);
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || e.Y >= _stripHeight) return;
            foreach (object[] h in HeaderRects())
            {
                if (((Rectangle)h[1]).Contains(e.Location))
                {
                    Select((TabItem)h[0], true);
                    return;
                }
            }
        }
    }
}
