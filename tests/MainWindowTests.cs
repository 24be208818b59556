/*
 * Exercises the main window after a login: opening screens from the ribbon, switching and closing
 * them as tabs, and changing the password. It also runs Program.Main to check that logging out
 * returns to the login form and that the program then ends.
 */
using System;
using System.Linq;
using System.Reflection;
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
                // A second click on menu_ban is expected to bring the open table screen forward
                // rather than open another, hence two children.
                UI.Open(main, "menu_ban");
                Assert.Equal(2, main.MdiChildren.Length);
                Assert.IsType<frmQLBan>(main.ActiveMdiChild);
                Assert.True(main.KT_Active_MDI(new frmHoaDon()));
                Assert.IsType<frmHoaDon>(main.ActiveMdiChild);
                Assert.True(main.Close_Active_MDITYPE(typeof(frmQLBan)));
                Assert.False(main.Close_Active_MDITYPE(typeof(frmQLBan)));
                Assert.False(main.KT_Active_MDI(new frmQLBan()));
                Assert.Single(main.MdiChildren);
                // btnClosePage is the tab strip's button, which closes the active MDI child, here
                // the last one left.
                UI.Click(main, "btnClosePage");
                Assert.Empty(main.MdiChildren);
            });
        }

        [Fact]
        public void Password_change_checks_old_and_confirmation()
        {
            var code = LoginTests.NewUser("cu");
            Assert.NotNull(LoginTests.LogIn(code, "cu"));
            var frm = new frmChangePassword();
            frm.Show();
            // Each string holds the old, new and confirmation values. A wrong old password and
            // then a mismatched confirmation are refused before the third attempt saves and closes
            // the form.
            foreach (var t in new[] { "sai moi moi", "cu moi khac", "cu moi moi" })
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

        /// <summary>Runs Program.Main; each step gets the next window. Fails unless the program ends.</summary>
        static void RunProgram(params Action<Form>[] steps)
        {
            int i = 0;
            bool hung = false;
            // If the program has not ended within 20 seconds, the guard marks it hung and exits
            // the message loop, so the assertion fails instead of the run blocking forever.
            var guard = new Timer { Interval = 20000 };
            guard.Tick += (s, e) => { hung = true; guard.Stop(); Application.ExitThread(); };
            guard.Start();
            // A timer each step, as the window that a step opens blocks the timer before.
            Action<Action> run = null;
            // Each step runs inside a new run call, so the form it opens is handed to the next
            // step, with steps[i++] taking them in order.
            run = act => UI.Run(act, f => run(() => steps[i++](f)));
            run(() => typeof(Form1).Assembly.GetType("dev_kiots.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
            guard.Dispose();
            Assert.False(hung);
        }

        [Fact]
        public void Logging_out_shows_the_login_and_closing_it_ends_the_program()
        {
            Action<Form> logIn = f =>
            {
                UI.Type(f, "txtUser", "admin");
                UI.Type(f, "txtPassword", "admin");
                UI.Click(f, "btnLogin");
            };
            Action<Form> logOut = f => UI.Open((Form1)f, "menu_dangxuat");
            RunProgram(logIn, logOut, f => f.Close());
            RunProgram(logIn, logOut, logIn, f => UI.Open((Form1)f, "menu_logout"));
        }
    }
}
