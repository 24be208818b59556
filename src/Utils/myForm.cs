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

        public static FlowLayoutPanel Hang(Control cha, DockStyle dock)
        {
            var hang = new FlowLayoutPanel { Dock = dock, AutoSize = true };
            cha.Controls.Add(hang);
            return hang;
        }

        public static Button Nut(Control cha, string ten, string chu, Action viec)
        {
            var nut = new Button { Name = ten, Text = chu, AutoSize = true };
            nut.Click += (s, e) => viec();
            cha.Controls.Add(nut);
            return nut;
        }

        /// <summary>
        /// Two dates, today by default, and Xem, which calls xem with the range from the first day
        /// to the end of the second. Returns what Xem runs.
        /// </summary>
        public static Action Khoang(Control cha, Action<DateTime, DateTime> xem)
        {
            var hang = Hang(cha, DockStyle.Top);
            var tu = new DateTimePicker { Name = "dtTu", Format = DateTimePickerFormat.Short, Width = 120 };
            var den = new DateTimePicker { Name = "dtDen", Format = DateTimePickerFormat.Short, Width = 120 };
            hang.Controls.AddRange(new Control[] { new Label { Text = "Từ ngày", AutoSize = true }, tu, new Label { Text = "Đến ngày", AutoSize = true }, den });
            Action chay = () => xem(tu.Value.Date, den.Value.Date.AddDays(1));
            Nut(hang, "btnXem", "Xem", chay);
            return chay;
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
