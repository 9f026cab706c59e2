// Stand-in for the user32 RegisterHotKey/UnregisterHotKey wrappers (namespace HotkeyControl),
// which are not here. While the program has focus, a registered key pressed with its modifiers
// (Alt 1, Control 2, Shift 4; the Windows key 8 cannot be pressed here) reaches the registered window as WM_HOTKEY (0x0312) with the id in
// WParam, as on Windows; the key press itself is then swallowed. Unregistering stops it.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace HotkeyControl
{
    public class HotKey
    {
        private class Entry
        {
            public IntPtr hWnd;
            public int id;
            public uint modifiers;
            public Keys key;
        }

        private static readonly List<Entry> _entries = new List<Entry>();
        private static Filter _filter = null;

        public static bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, Keys vk)
        {
            if (_filter == null)
            {
                _filter = new Filter();
                Application.AddMessageFilter(_filter);
            }
            _entries.Add(new Entry { hWnd = hWnd, id = id, modifiers = fsModifiers, key = vk });
            return true;
        }

        public static bool UnregisterHotKey(IntPtr hWnd, int id)
        {
            return _entries.RemoveAll(e => e.hWnd == hWnd && e.id == id) > 0;
        }

        private class Filter : IMessageFilter
        {
            private static readonly MethodInfo _wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);

            public bool PreFilterMessage(ref Message m)
            {
                // WM_KEYDOWN 0x100, WM_SYSKEYDOWN 0x104 (a key with Alt).
                if (m.Msg != 0x100 && m.Msg != 0x104)
                    return false;
                Keys key = (Keys)(m.WParam.ToInt64() & 0xFFFF);
                Keys mods = Control.ModifierKeys;
                uint modifiers = (uint)(((mods & Keys.Alt) != 0 ? 1 : 0) | ((mods & Keys.Control) != 0 ? 2 : 0) | ((mods & Keys.Shift) != 0 ? 4 : 0));
                foreach (Entry e in _entries.ToArray())
                {
                    if (e.key != key || e.modifiers != modifiers)
                        continue;
                    Control target = Control.FromHandle(e.hWnd);
                    if (target == null)
                        continue;
                    Message hot = Message.Create(e.hWnd, 0x0312, (IntPtr)e.id, (IntPtr)(((int)key << 16) | (int)modifiers));
                    _wndProc.Invoke(target, new object[] { hot });
                    return true;
                }
                return false;
            }
        }
    }
}
