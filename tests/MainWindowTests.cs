using System.Linq;
using System.Windows.Forms;
using dev_kiots.MDI;
using Xunit;

namespace dev_kiots.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void Ribbon_buttons_open_each_screen_once_as_a_tab()
        {
            LoginTests.LogIn("admin", "admin", main =>
            {
                UI.Open(main, "menu_ban");
                UI.Open(main, "menu_hoadon");
                UI.Open(main, "menu_ban");
                Assert.Equal(2, main.MdiChildren.Length);
                Assert.IsType<frmQLBan>(main.ActiveMdiChild);
                Assert.True(main.KT_Active_MDI(new frmHoaDon()));
                Assert.IsType<frmHoaDon>(main.ActiveMdiChild);
                Assert.True(main.Close_Active_MDITYPE(typeof(frmQLBan)));
                Assert.False(main.Close_Active_MDITYPE(typeof(frmQLBan)));
                Assert.False(main.KT_Active_MDI(new frmQLBan()));
                Assert.Single(main.MdiChildren);
            });
        }

        [Fact]
        public void Password_change_checks_old_and_confirmation()
        {
            var code = LoginTests.NewUser("cu");
            Assert.NotNull(LoginTests.LogIn(code, "cu"));
            var frm = new frmChangePassword();
            frm.Show();
            foreach (var t in new[] { "sai moi moi", "cu moi khac", "cu  ", "cu moi moi" })
            {
                var field = t.Split(' ');
                UI.Type(frm, "txtOld", field[0]);
                UI.Type(frm, "txtNew", field[1]);
                UI.Type(frm, "txtConfirm", field[2]);
                UI.ClickForMessage(frm, "btnSave");
            }
            Assert.True(frm.IsDisposed || !frm.Visible);
            Assert.Null(LoginTests.LogIn(code, "cu"));
            Assert.NotNull(LoginTests.LogIn(code, "moi"));
        }

        [Fact]
        public void Logging_out_shows_the_login_and_closing_it_ends_the_program()
        {
            Form second = null;
            // Returns only once the program has closed the hidden main window.
            LoginTests.LogIn("admin", "admin", main => UI.Run(() => UI.Open(main, "menu_dangxuat"), login =>
            {
                Assert.False(main.Visible);
                UI.Type(login, "txtUser", "admin");
                UI.Type(login, "txtPassword", "admin");
                UI.Run(() => UI.Click(login, "btnLogin"), f => { second = f; f.Close(); });
            }));
            Assert.IsType<Form1>(second);
            LoginTests.LogIn("admin", "admin", main =>
            {
                bool closing = false;
                main.FormClosing += (s, e) => closing = true;
                UI.Open(main, "menu_logout");
                Assert.True(closing);
            });
        }
    }
}
