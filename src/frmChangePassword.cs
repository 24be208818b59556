/*
 * Lets the logged-in user change their password. The old password is checked against the stored
 * row for mySessions.user.ID, and the new one must be non-empty and typed the same twice. Only
 * then are both the database row and the session copy updated. A session user must exist before
 * the form is opened.
 */
using System;
using System.Windows.Forms;
using dev_kiots.Utils;

namespace dev_kiots
{
    public class frmChangePassword : DevExpress.XtraEditors.XtraForm
    {
        private TextBox txtOld = new TextBox { Name = "txtOld", UseSystemPasswordChar = true };
        private TextBox txtNew = new TextBox { Name = "txtNew", UseSystemPasswordChar = true };
        private TextBox txtConfirm = new TextBox { Name = "txtConfirm", UseSystemPasswordChar = true };
        private Button btnSave = new Button { Name = "btnSave", Text = "Đổi mật khẩu", AutoSize = true };

        public frmChangePassword()
        {
            Text = "Tài khoản";
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            StartPosition = FormStartPosition.CenterParent;
            var bang = myForm.Bang(this, DockStyle.Fill);
            bang.Dong("Mật khẩu cũ", txtOld);
            bang.Dong("Mật khẩu mới", txtNew);
            bang.Dong("Nhập lại mật khẩu mới", txtConfirm);
            bang.Dong("", btnSave);
            AcceptButton = btnSave;
            btnSave.Click += btnSave_Click;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            using (var db = new kiot_dbEntities())
            {
                var user = db.Users.Find(mySessions.user.ID);
                // This is a plain, case-sensitive string comparison, like the login's. The old
                // password is checked first, so a wrong old password is reported even if the new
                // fields also disagree.
                if (user.Password != txtOld.Text)
                {
                    MessageBox.Show("Mật khẩu cũ không đúng!");
                    return;
                }
                if (txtNew.Text == "" || txtNew.Text != txtConfirm.Text)
                {
                    MessageBox.Show("Mật khẩu mới trống hoặc không khớp với ô nhập lại!");
                    return;
                }
                user.Password = txtNew.Text;
                db.SaveChanges();
                // The session copy is updated too, so it matches what was saved.
                mySessions.user.Password = txtNew.Text;
            }
            MessageBox.Show("Đã đổi mật khẩu.");
            Close();
        }
    }
}
