/*
 * Signs a user in after checking that both fields are filled and the database answers. It finds an
 * active, not deleted user whose code and password match, then stores the first Config row and a
 * UserVM copy of the user in mySessions. It then hides itself and shows Form1 modally, closing
 * once that window returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using dev_kiots.Model;
using dev_kiots.Utils;

namespace dev_kiots
{
    public class frmLogin : DevExpress.XtraEditors.XtraForm
    {
        private TextBox txtUser = new TextBox { Name = "txtUser" };
        private TextBox txtPassword = new TextBox { Name = "txtPassword", UseSystemPasswordChar = true };
        private Button btnLogin = new Button { Name = "btnLogin", Text = "Đăng nhập", AutoSize = true };

        public frmLogin()
        {
            Text = "Đăng nhập";
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            StartPosition = FormStartPosition.CenterScreen;
            var bang = myForm.Bang(this, DockStyle.Fill);
            bang.Dong("Mã nhân viên", txtUser);
            bang.Dong("Mật khẩu", txtPassword);
            bang.Dong("", btnLogin);
            AcceptButton = btnLogin;
            btnLogin.Click += btnLogin_Click;
        }

        /// <summary>
        /// IsXoa is nullable in the entity; == true turns both null and false into false, so a user
        /// never flagged counts as not deleted.
        /// </summary>
        public static UserVM ToUserVM(User u)
        {
            return new UserVM
            {
                ID = u.ID, EmployeeCode = u.EmployeeCode, Password = u.Password, Role = u.Role, Active = u.Active,
                DateCreated = u.DateCreated, FullName = u.FullName, Note = u.Note, IsXoa = u.IsXoa == true
            };
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Only the code is trimmed; the password is used exactly as typed.
            string code = txtUser.Text.Trim();
            if (code == "" || txtPassword.Text == "")
            {
                MessageBox.Show("Hãy nhập mã nhân viên và mật khẩu!");
                return;
            }
            if (!myDb.TestConnection())
            {
                MessageBox.Show("Không kết nối được cơ sở dữ liệu!");
                return;
            }
            using (var db = new kiot_dbEntities())
            {
                // The password is compared here, not in SQL, so that its case counts.
                var user = db.Users.Where(x => x.EmployeeCode == code).ToList()
                    .FirstOrDefault(x => x.Password == txtPassword.Text && x.Active && x.IsXoa != true);
                if (user == null)
                {
                    MessageBox.Show("Sai mã nhân viên hoặc mật khẩu!");
                    return;
                }
                // First throws InvalidOperationException if the Config table is empty, so the
                // store settings must hold at least one row.
                mySessions.conf = db.Configs.First();
                mySessions.user = ToUserVM(user);
            }
            Hide();
            // ShowDialog blocks until the main window is closed, so everything after it runs only
            // on the way out.
            new Form1().ShowDialog();
            // Mono leaves this login disabled when Đăng xuất hid the main window, and would ignore Close().
            Enabled = true;
            Close();
        }
    }
}
