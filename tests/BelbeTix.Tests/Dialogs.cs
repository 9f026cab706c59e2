extern alias app;

using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace BelbeTix.Tests
{
    /// <summary>
    /// Answers the modal windows a job opens while a test drives it: a WinForms timer keeps ticking inside
    /// a modal loop, so each tick hands the newest visible modal form to the next queued answer (or closes
    /// it with OK when none is queued) and records what it showed in <see cref="Seen"/>.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 100 };
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly HashSet<Form> answered = new HashSet<Form>();
        public readonly List<string> Seen = new List<string>();

        public Dialogs(params Action<Form>[] queued)
        {
            foreach (Action<Form> a in queued)
                answers.Enqueue(a);
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal && f.Visible && answered.Add(f))
                    {
                        Seen.Add(f.GetType().Name + ": " + f.Text + " " + Texts(f));
                        if (answers.Count > 0) answers.Dequeue()(f);
                        else f.DialogResult = DialogResult.OK;
                        break;
                    }
            };
            timer.Start();
        }

        /// <summary>An answer that closes the window with the given result.</summary>
        public static Action<Form> Close(DialogResult r)
        {
            return f => f.DialogResult = r;
        }

        static string Texts(Control c)
        {
            string s = "";
            foreach (Control child in c.Controls)
                s += (child is TextBoxBase || child.Text == "" ? "" : child.Text + " ") + Texts(child);
            return s;
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    /// <summary>What the tests use to reach into the program's windows and its database.</summary>
    static class Ui
    {
        public static DataTable Q(string sql, params object[] v)
        {
            return app::BelbeTix.Controls.DBO.getInstance().GetReturnDataTable(sql, v);
        }

        /// <summary>Calls a method of the program's own, private ones too.</summary>
        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        public static T C<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        /// <summary>Clicks after the current handler returns, so a window the click opens is answered by the next tick.</summary>
        public static void Click(Form f, string button)
        {
            f.BeginInvoke((Action)(() => C<Button>(f, button).PerformClick()));
        }
    }
}
