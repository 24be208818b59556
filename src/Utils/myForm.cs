/*
 * Builds the screens' controls in code: each helper creates a control, adds it to the parent it is
 * given and returns it for further setup. Bang and Dong lay out label-and-field rows, and Hang and
 * Nut lay out a row of buttons. Khoang makes a date filter that calls back with a half-open
 * interval, and the two Nap overloads rebind a combo box or a grid to a new list.
 */
using System;
using System.Windows.Forms;

namespace dev_kiots.Utils
{
    /// <summary>Pieces of the screens built in code.</summary>
    public static class myForm
    {
        public static TableLayoutPanel Bang(Control cha, DockStyle dock)
        {
            // Only ColumnCount is fixed, so the table adds rows as controls arrive and fills them
            // left to right: each Dong call's label lands in column 0 and its control in column 1.
            var bang = new TableLayoutPanel { Dock = dock, ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            cha.Controls.Add(bang);
            return bang;
        }

        public static T Dong<T>(this TableLayoutPanel bang, string nhan, T o) where T : Control
        {
            // The label is added even when its text is empty, as for the save buttons. Skipping it
            // would shift the control into the label column and put every later pair out of line.
            bang.Controls.Add(new Label { Text = nhan, AutoSize = true });
            // Fields narrower than 200 pixels are widened so they line up; wider ones keep their
            // width.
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

        /// <summary>Two dates, today by default, and Xem, which calls xem with [from, to + 1 day).</summary>
        public static Action Khoang(Control cha, Action<DateTime, DateTime> xem)
        {
            var hang = Hang(cha, DockStyle.Top);
            var tu = new DateTimePicker { Name = "dtTu", Format = DateTimePickerFormat.Short, Width = 120 };
            var den = new DateTimePicker { Name = "dtDen", Format = DateTimePickerFormat.Short, Width = 120 };
            hang.Controls.AddRange(new Control[] { new Label { Text = "Từ ngày", AutoSize = true }, tu, new Label { Text = "Đến ngày", AutoSize = true }, den });
            // The end is moved to the following midnight so the whole last day is included:
            // picking the same day twice gives that day's midnight up to the next one, so callers
            // compare with >= from and < to. Returning chay lets the screen run its first load
            // without a click, with both pickers starting at the current date.
            Action chay = () => xem(tu.Value.Date, den.Value.Date.AddDays(1));
            Nut(hang, "btnXem", "Xem", chay);
            return chay;
        }

        /// <summary>Binds the items again, keeping the one chosen.</summary>
        public static void Nap(this ComboBox hop, object ds)
        {
            // Setting DataSource resets the selection, so the chosen value is read first and
            // restored only when there was one.
            var chon = hop.SelectedValue;
            hop.DataSource = ds;
            if (chon != null)
                hop.SelectedValue = chon;
        }

        public static DataGridView Luoi(Control cha, string ten)
        {
            var luoi = new DataGridView
            {
                Name = ten, Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            // Mono paints a red cross for an empty image, so empty cells are painted blank.
            luoi.CellFormatting += (s, e) => e.FormattingApplied |= e.Value == null;
            luoi.CellPainting += (s, e) =>
            {
                // RowIndex -1 is the header row, so headers still draw normally. For a null cell,
                // everything but the content is painted, keeping the background, borders and
                // selection colour.
                if (e.RowIndex >= 0 && e.Value == null)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                    e.Handled = true;
                }
            };
            cha.Controls.Add(luoi);
            return luoi;
        }

        /// <summary>Shows cot, pairs of property and caption (images for Anh), and binds the rows.</summary>
        public static void Nap(this DataGridView luoi, object dong, params string[] cot)
        {
            // With auto-generation off and the old columns cleared, only the listed pairs appear,
            // and a repeated call does not stack columns. cot needs an even length: ("TenMon",
            // "Tên món", "Anh", "Ảnh") gives a text column, then a zoomed image column.
            luoi.AutoGenerateColumns = false;
            luoi.Columns.Clear();
            for (int i = 0; i < cot.Length; i += 2)
            {
                var c = cot[i] == "Anh" ? (DataGridViewColumn)new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom } : new DataGridViewTextBoxColumn();
                c.DataPropertyName = cot[i];
                c.HeaderText = cot[i + 1];
                luoi.Columns.Add(c);
            }
            luoi.DataSource = dong;
        }
    }
}
