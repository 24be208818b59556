/*
 * Management screen for User rows, shown as UserVM through frmLogin.ToUserVM. Deleted users are
 * only flagged with IsXoa and hidden from the list. Saving requires a non-empty EmployeeCode that
 * no other user holds. The password is written only when adding, or when a new one is typed during
 * an edit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using dev_kiots.Model;
using dev_kiots.Utils;

namespace dev_kiots.MDI
{
    public class frmUserManager : frmQuanLy<UserVM>
    {
        private TextBox txtEmployeeCode = new TextBox { Name = "txtEmployeeCode" };
        private TextBox txtFullName = new TextBox { Name = "txtFullName" };
        private TextBox txtRole = new TextBox { Name = "txtRole" };
        private TextBox txtPassword = new TextBox { Name = "txtPassword", UseSystemPasswordChar = true };
        private CheckBox chkActive = new CheckBox { Name = "chkActive", Text = "Đang hoạt động" };
        private TextBox txtNote = new TextBox { Name = "txtNote" };

        public frmUserManager() : base("Nhân viên")
        {
            bang.Dong("Mã nhân viên", txtEmployeeCode);
            bang.Dong("Họ tên", txtFullName);
            bang.Dong("Vai trò", txtRole);
            bang.Dong("Mật khẩu", txtPassword);
            bang.Dong("", chkActive);
            bang.Dong("Ghi chú", txtNote);
        }

        protected override void LayDanhSach(kiot_dbEntities db)
        {
            // ToList comes before Select because ToUserVM is a method the query cannot translate.
            grid.Nap(db.Users.Where(x => x.IsXoa != true).ToList().Select(frmLogin.ToUserVM).ToList(),
                "EmployeeCode", "Mã nhân viên", "FullName", "Họ tên", "Role", "Vai trò", "Active", "Hoạt động", "DateCreated", "Ngày tạo", "Note", "Ghi chú");
        }

        protected override void HienThi(UserVM dong)
        {
            txtEmployeeCode.Text = dong?.EmployeeCode;
            txtFullName.Text = dong?.FullName;
            txtRole.Text = dong?.Role;
            // The password box always starts empty, so the stored password is never shown.
            txtPassword.Text = "";
            // New users default to active.
            chkActive.Checked = dong == null || dong.Active;
            txtNote.Text = dong?.Note;
        }

        protected override string Luu(kiot_dbEntities db)
        {
            string code = txtEmployeeCode.Text.Trim();
            // self is 0 when adding, so the uniqueness check compares against every row. When
            // editing, it skips the row being edited, so saving an unchanged code passes.
            int self = todo == enum_to_do.Them ? 0 : id;
            if (code == "")
                return "Mã nhân viên không được trống!";
            // There is no IsXoa filter here, so a code held by a deleted user stays taken.
            if (db.Users.Any(x => x.EmployeeCode == code && x.ID != self))
                return "Mã nhân viên đã có!";
            // DateCreated and IsXoa are set only for a new user. Edits keep them.
            var user = todo == enum_to_do.Them ? db.Users.Add(new User { DateCreated = DateTime.Now, IsXoa = false }) : db.Users.Find(id);
            user.EmployeeCode = code;
            user.FullName = txtFullName.Text.Trim();
            user.Role = txtRole.Text.Trim();
            user.Active = chkActive.Checked;
            user.Note = txtNote.Text;
            // An edit with the password left empty keeps the old one.
            if (todo == enum_to_do.Them || txtPassword.Text != "")
                user.Password = txtPassword.Text;
            return null;
        }

        protected override string Xoa(kiot_dbEntities db, int id)
        {
            // The row stays in the table, flagged, so the list above no longer shows it.
            db.Users.Find(id).IsXoa = true;
            return null;
        }
    }
}
