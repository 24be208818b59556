using System;
using System.Windows.Forms;

namespace dev_kiots.Utils
{
    /// <summary>
    /// Lays out the screens built in code: a two-column table of captions and their fields.
    /// </summary>
    public static class myForm
    {
        public static TableLayoutPanel Bang(Control cha, DockStyle dock)
        {
            var bang = new TableLayoutPanel { Dock = dock, ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            cha.Controls.Add(bang);
            return bang;
        }

        public static T Dong<T>(this TableLayoutPanel bang, string nhan, T o) where T : Control
        {
            bang.Controls.Add(new Label { Text = nhan, AutoSize = true, Anchor = AnchorStyles.Left });
            if (o.Width < 200)
                o.Width = 200;
            bang.Controls.Add(o);
            return o;
        }

        public static DataGridView Luoi(Control cha, string ten)
        {
            var luoi = new DataGridView
            {
                Name = ten, Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            cha.Controls.Add(luoi);
            return luoi;
        }

        /// <summary>
        /// Binds the rows and shows only the columns named in cot, as pairs of property and caption.
        /// </summary>
        public static void Nap(this DataGridView luoi, object dong, params string[] cot)
        {
            luoi.DataSource = dong;
            foreach (DataGridViewColumn c in luoi.Columns)
            {
                int i = Array.IndexOf(cot, c.DataPropertyName);
                c.Visible = i >= 0 && i % 2 == 0;
                if (c.Visible)
                    c.HeaderText = cot[i + 1];
            }
        }
    }
}
