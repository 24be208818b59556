/*
 * Main ribbon window that hosts the application's screens as tabbed MDI children. Each ribbon
 * button handler creates a new form and passes it to ShowTabMDI, which checks through
 * KT_Active_MDI whether a child of that type is already open, so opening screens this way does not
 * duplicate a type. Load reads mySessions.user to caption the ribbon page and window, switches the
 * thread to vi-VN culture, and enables staff management only for the admin code. Logging out hides
 * this window and closes it once the login dialog closes.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using dev_kiots.MDI;


namespace dev_kiots
{
    public partial class Form1 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        public Form1()
        {
            InitializeComponent();
        }



        private void menu_product_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        /// <summary>
        /// Opens frm as a tabbed child only if no child of the same type is open. Otherwise
        /// KT_Active_MDI has already activated the existing one, and the new instance is disposed
        /// here, so callers can always pass a fresh form.
        /// </summary>
        public void ShowTabMDI(Form frm)
        {
            if (!KT_Active_MDI(frm))
            {
                // Setting MdiParent before Show lets xtraTabbedMdiManager1 present the form as a
                // tab instead of a separate window.
                frm.MdiParent = this;
                frm.Show();
            }
            else
                frm.Dispose();
        }
        //Không cho mở nhiều form giống nhau
        // Kiểm tra form đã mở chưa
        public bool KT_Active_MDI(Form newForm)
        {
            // The loop does not stop at the first match. Every child of the same type is
            // activated, and b stays true once any of them matches.
            bool b = false;
            foreach (Form child in this.MdiChildren)
            {
                if (child.GetType() == newForm.GetType())
                {
                    child.Activate();
                    b = true;
                }
            }
            return b;
        }

        /// <summary>
        /// Closes every child whose exact runtime type equals formtype, so subclasses do not match.
        /// Returns true if any child was closed.
        /// </summary>
        public bool Close_Active_MDITYPE(Type formtype)
        {
            bool b = false;
            foreach (Form child in this.MdiChildren)
            {
                if (child.GetType() == formtype)
                {
                    child.Close();
                    b = true;
                }
            }
            return b;
        }


        private void Form1_Load(object sender, EventArgs e)
        {
            // With Role "X", FullName "Y" and EmployeeCode "E1", the tab caption becomes "X: Y
            // [E1]". mySessions.user must already be set when this form loads, because it is
            // dereferenced without a check.
            tab_1.Text = mySessions.user.Role + ": " + mySessions.user.FullName + " [" + mySessions.user.EmployeeCode + "]";
            this.Ribbon.Manager.UseF10KeyForMenu = false;
            this.Text = mySessions.get_title_this_text;
            status_user.Caption = mySessions.get_title_caption;
         
            CultureInfo cul = new CultureInfo("vi-VN");
            Thread.CurrentThread.CurrentCulture = cul;
            Thread.CurrentThread.CurrentUICulture = cul;
          // Only the exact, case-sensitive code "admin" enables staff management. Any other code
          // disables it.
          if (mySessions.user.EmployeeCode== "admin")
                menu_qlnhanvien.Enabled = true;
            else
                menu_qlnhanvien.Enabled = false;
            
        }

        private void barButtonItem_user_changepassword_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (frmChangePassword frm = new frmChangePassword())
                frm.ShowDialog();
        }

        private void barButtonItem_user_logout_ItemClick(object sender, ItemClickEventArgs e)
        {
            logOut();
        }
        /// <summary>
        /// Hides this window instead of closing it so the modal login dialog can run. When that
        /// dialog closes for any reason, this form is closed as well.
        /// </summary>
        private void logOut()
        {
            this.Visible = false;
            frmLogin frm = new frmLogin();
            frm.Closed += (s, args) => this.Close();
            frm.ShowDialog();
        }

        private void barButtonItem_user_exit_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

      
        /// <summary>
        /// Returning true marks F6, Ctrl+H, Ctrl+U and Shift+F11 as handled, so they go no further.
        /// All other keys fall through to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {

            if (keyData == Keys.F6)
            {
                return true;
            }
            if (keyData == (Keys.Control | Keys.H))
            {
                return true;
            }
            if (keyData == (Keys.Control | Keys.U))
            {
                return true;
            }
            if (keyData == (Keys.Shift | Keys.F11))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);

        }


      

        private void menu_tinhtien_ItemClick_1(object sender, ItemClickEventArgs e)  {
            // Collapses the ribbon before opening the form, even when the form is already open and
            // only gets activated.
            ribbonControl1.Minimized = true;
            ShowTabMDI(new MDI.frmTinhTien());
        }

        private void menu_hoadon_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            ShowTabMDI(new MDI.frmHoaDon());
        }

        private void menu_thucdon_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            ShowTabMDI(new MDI.frmQLThucDon());
        }

        private void menu_ban_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowTabMDI(new MDI.frmQLBan());
        }

        private void menu_danhmuc_ItemClick_1(object sender, ItemClickEventArgs e)
        {
            ShowTabMDI(new MDI.frmQLDanhMuc());
        }

        private void menu_qlnhanvien_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowTabMDI(new MDI.frmUserManager());
        }

        private void menu_cauhinh_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowTabMDI(new MDI.frmConfig());
        }

        private void menu_tktheonv_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowTabMDI(new MDI.frmThongKe());
        }

        private void menu_VLTD_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowTabMDI(new MDI.frmVatLieuThucDon());
        }

        private void xtraTabbedMdiManager1_SelectedPageChanged(object sender, EventArgs e)
        {
          
        }

        private void menu_dangxuat_ItemClick(object sender, ItemClickEventArgs e)
        {
            logOut();
        }

        private void menu_logout_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Close();
        }

        private void menu_taikhoan_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the same dialog as barButtonItem_user_changepassword_ItemClick. The using
            // block disposes it once the modal dialog returns.
            using (frmChangePassword frm = new frmChangePassword())
                frm.ShowDialog();
        }

        private void menu_phucvu_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowTabMDI(new MDI.frmQLPhucVU());
        }
    }
}
