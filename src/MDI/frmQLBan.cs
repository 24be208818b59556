/*
 * Management screen for Ban rows, built on frmQuanLy. The grid lists ID and TenBan, the one field
 * edits TenBan, and deletion is refused while any HoaDon refers to the Ban.
 */
using System.Linq;
using System.Windows.Forms;
using dev_kiots.Utils;

namespace dev_kiots.MDI
{
    public class frmQLBan : frmQuanLy<Ban>
    {
        private TextBox txtTenBan = new TextBox { Name = "txtTenBan" };

        public frmQLBan() : base("Bàn")
        {
            bang.Dong("Tên bàn", txtTenBan);
        }

        protected override void LayDanhSach(kiot_dbEntities db)
        {
            grid.Nap(db.Bans.ToList(), "ID", "Mã", "TenBan", "Tên bàn");
        }

        protected override void HienThi(Ban dong)
        {
            txtTenBan.Text = dong?.TenBan;
        }

        protected override string Luu(kiot_dbEntities db)
        {
            // Adding creates a new Ban. Editing finds the row whose id frmQuanLy stored when Sửa
            // was pressed.
            var ban = todo == enum_to_do.Them ? db.Bans.Add(new Ban()) : db.Bans.Find(id);
            ban.TenBan = txtTenBan.Text.Trim();
            return null;
        }

        protected override string Xoa(kiot_dbEntities db, int id)
        {
            // The refusal is returned before Remove, and Ghi skips SaveChanges for any non-null
            // result, so nothing changes.
            if (db.HoaDons.Any(x => x.IDBan == id))
                return "Bàn đã có hóa đơn, không xóa được!";
            db.Bans.Remove(db.Bans.Find(id));
            return null;
        }
    }
}
