using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace dev_kiots.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: fills fields, clicks buttons, and answers the
    /// modal windows they open (message boxes are recorded and closed).
    /// </summary>
    static class UI
    {
        public static readonly List<string> Messages = new List<string>();

        /// <summary>Runs act; each modal form that opens meanwhile is handed to onForm.</summary>
        public static void Run(Action act, Action<Form> onForm = null)
        {
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || !seen.Add(f))
                        continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.Close();
                    }
                    else if (onForm != null)
                        onForm(f);
                }
            };
            Messages.Clear();
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
        }

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        public static Control Find(Control root, string name)
        {
            return root.Controls.Find(name, true).Single();
        }

        public static void Type(Control root, string name, string text)
        {
            Find(root, name).Text = text;
        }

        public static void Click(Control root, string name)
        {
            ((Button)Find(root, name)).PerformClick();
        }
    }
}
