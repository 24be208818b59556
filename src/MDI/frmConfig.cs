/*
 * Edits the StoreName and AppName kept in the first Config row. The text boxes start from the copy
 * cached in mySessions.conf. Saving trims both values, writes them to the database, replaces the
 * cached copy and refreshes the MDI parent's title from mySessions.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using dev_kiots.Utils;

namespace dev_kiots.MDI
{
    public class frmConfig : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Field initializers run when the form is built, so the boxes show the session values of
        /// that moment.
        /// </summary>
        private TextBox txtStoreName = new TextBox { Name = "txtStoreName", Text = mySessions.conf.StoreName };
        private TextBox txtAppName = new TextBox { Name = "txtAppName", Text = mySessions.conf.AppName };
        private Button btnLuu = new Button { Name = "btnLuu", Text = "Lưu" };

        public frmConfig()
        {
            Text = "Cấu hình";
            var bang = myForm.Bang(this, DockStyle.Top);
            bang.Dong("Tên cửa hàng", txtStoreName);
            bang.Dong("Tên phần mềm", txtAppName);
            bang.Dong("", btnLuu);
            btnLuu.Click += btnLuu_Click;
        }

        private void btnLuu_Click(object sender, EventArgs e)
        {
            using (var db = new kiot_dbEntities())
            {
                // Only the first Config row is read or written here, and First throws if the table
                // is empty.
                var conf = db.Configs.First();
                conf.StoreName = txtStoreName.Text.Trim();
                conf.AppName = txtAppName.Text.Trim();
                db.SaveChanges();
                // The cache is replaced only after SaveChanges succeeds, so the title below reads
                // saved values.
                mySessions.conf = conf;
            }
            MdiParent.Text = mySessions.get_title_this_text;
            MessageBox.Show("Đã lưu cấu hình.");
        }
    }
}
