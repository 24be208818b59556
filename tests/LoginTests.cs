/*
 * Drives frmLogin end to end against the real database. NewUser inserts a user with a fresh code,
 * and LogIn types the code and password and clicks the button. The tests check what the main
 * window shows for an admin and for a cashier, and that refused logins open none. They expect an
 * existing account whose code and password are both admin.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace dev_kiots.Tests
{
    public class LoginTests
    {
        /// <summary>A new active user with this password; returns its code.</summary>
        internal static string NewUser(string password, bool active = true)
        {
            using (var db = new kiot_dbEntities())
            {
                // Eight hex characters of a new GUID keep codes from colliding between runs.
                var code = "nv" + Guid.NewGuid().ToString("N").Substring(0, 8);
                db.Users.Add(new User { EmployeeCode = code, Password = password, Role = "Thu ngân", Active = active, DateCreated = DateTime.Now, FullName = "Nhân viên " + code });
                db.SaveChanges();
                return code;
            }
        }

        /// <summary>Logs in through a new frmLogin; returns the main window it opened (closed again by then), or null.</summary>
        internal static Form1 LogIn(string code, string password, Action<Form1> inside = null)
        {
            // main is set only inside the callback, so it stays null when no main window was
            // opened.
            Form1 main = null;
            var login = new frmLogin();
            login.Show();
            UI.Type(login, "txtUser", code);
            UI.Type(login, "txtPassword", password);
            UI.Run(() => UI.Click(login, "btnLogin"), f =>
            {
                main = (Form1)f;
                inside?.Invoke(main);
                main.Close();
            });
            login.Dispose();
            return main;
        }

        [Fact]
        public void Admin_logs_in_and_sees_the_main_window()
        {
            Form1 main = LogIn("admin", "admin", f =>
            {
                var conf = UI.Db(db => db.Configs.First());
                Assert.Equal(conf.StoreName + "-" + conf.AppName, f.Text);
                var admin = mySessions.user;
                Assert.Equal(admin.Role + ": " + admin.FullName + " [admin]", UI.Get<DevExpress.XtraBars.Ribbon.RibbonPage>(f, "tab_1").Text);
                Assert.True(UI.Get<BarButtonItem>(f, "menu_qlnhanvien").Enabled);
                Assert.Equal("Tính tiền", UI.Get<BarButtonItem>(f, "menu_tinhtien").Caption);
            });
            Assert.NotNull(main);
        }

        [Fact]
        public void Other_user_has_staff_management_disabled()
        {
            var code = NewUser("123");
            bool enabled = true;
            Assert.NotNull(LogIn(code, "123", f => enabled = UI.Get<BarButtonItem>(f, "menu_qlnhanvien").Enabled));
            Assert.False(enabled);
        }

        [Fact]
        public void Refused_logins_give_a_message()
        {
            var inactive = NewUser("123", active: false);
            // Each pair fails at a different check in frmLogin. The empty password fails before
            // any database access, the wrong and the upper-case passwords fail at the in-memory,
            // case-sensitive comparison, and the inactive user fails at the Active test.
            foreach (var pair in new[] { new[] { "admin", "" }, new[] { "admin", "sai" }, new[] { "admin", "ADMIN" }, new[] { inactive, "123" } })
            {
                Assert.Null(LogIn(pair[0], pair[1]));
                Assert.Single(UI.Messages);
            }
        }
    }
}
