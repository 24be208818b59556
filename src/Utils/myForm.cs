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
    }
}
