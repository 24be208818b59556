using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace dev_kiots.Tests
{
    /// <summary>Drives the forms as a user would; message boxes are recorded and closed.</summary>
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
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        public static Control Find(Control root, string name)
        {
            return root.Controls.Find(name, true).Single();
        }

        public static void Type(Control root, string name, string text)
        {
            Find(root, name).Text = text;
        }

        public static T Db<T>(Func<kiot_dbEntities, T> query)
        {
            using (var db = new kiot_dbEntities())
                return query(db);
        }

        /// <summary>Presses a ribbon button of the main window; returns the active screen.</summary>
        public static Form Open(Form1 main, string item)
        {
            Get<DevExpress.XtraBars.BarButtonItem>(main, item).PerformClick();
            return main.ActiveMdiChild;
        }

        /// <summary>Logs in as admin and opens a screen with its ribbon button.</summary>
        public static void Screen<T>(string item, Action<T> act) where T : Form
        {
            LoginTests.LogIn("admin", "admin", main => act((T)Open(main, item)));
        }

        /// <summary>Makes the grid row whose item has this ID the current one.</summary>
        public static void Pick(Control root, string grid, int id)
        {
            var g = (DataGridView)Find(root, grid);
            var row = g.Rows.Cast<DataGridViewRow>().Single(r => (int)r.DataBoundItem.GetType().GetProperty("ID").GetValue(r.DataBoundItem) == id);
            g.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        public static void Click(Control root, string name)
        {
            ((Button)Find(root, name)).PerformClick();
        }

        /// <summary>Clicks a button that must answer with one message.</summary>
        public static void ClickForMessage(Control root, string name)
        {
            Run(() => Click(root, name));
            Assert.Single(Messages);
        }
    }
}
