/*
 * Management screen for DanhMuc rows, with a name field and the image field from ThemAnh. Saving
 * or deleting sets mySessions.ischanged_danhmuc, which frmTinhTien checks when it is activated so
 * it can reload its item list.
 */
using System.Linq;
using System.Windows.Forms;
using dev_kiots.Utils;

namespace dev_kiots.MDI
{
    public class frmQLDanhMuc : frmQuanLy<DanhMuc>
    {
        private TextBox txtTenDanhMuc = new TextBox { Name = "txtTenDanhMuc" };

        public frmQLDanhMuc() : base("Danh mục")
        {
            bang.Dong("Tên danh mục", txtTenDanhMuc);
            ThemAnh();
        }

        protected override void LayDanhSach(kiot_dbEntities db)
        {
            // The raw Anh bytes are handed to the grid as the image column.
            grid.Nap(db.DanhMucs.ToList(), "TenDanhMuc", "Tên danh mục", "Anh", "Ảnh");
        }

        protected override void HienThi(DanhMuc dong)
        {
            txtTenDanhMuc.Text = dong?.TenDanhMuc;
            // DocAnh returns null for a new entry or a DanhMuc without image bytes, which blanks
            // the picture.
            picAnh.Image = DocAnh(dong?.Anh);
        }

        protected override string Luu(kiot_dbEntities db)
        {
            var dm = todo == enum_to_do.Them ? db.DanhMucs.Add(new DanhMuc()) : db.DanhMucs.Find(id);
            dm.TenDanhMuc = txtTenDanhMuc.Text.Trim();
            // LayAnh re-encodes whatever picture is shown as PNG, or gives null when none is
            // shown.
            dm.Anh = LayAnh();
            mySessions.ischanged_danhmuc = true;
            return null;
        }

        protected override string Xoa(kiot_dbEntities db, int id)
        {
            // Refused while any ThucDon still points at this DanhMuc.
            if (db.ThucDons.Any(x => x.IDDanhMuc == id))
                return "Danh mục còn món, không xóa được!";
            db.DanhMucs.Remove(db.DanhMucs.Find(id));
            mySessions.ischanged_danhmuc = true;
            return null;
        }
    }
}
