/*
 * Management screen for NVPV rows with HoTen, Ma and GhiChu. Deletion only sets IsXoa, so HoaDon
 * rows that point at the NVPV keep their link. ConLam is the filter that hides flagged rows both
 * here and in frmTinhTien's staff combo.
 */
using System.Linq;
using System.Windows.Forms;
using dev_kiots.Utils;

namespace dev_kiots.MDI
{
    public class frmQLPhucVU : frmQuanLy<NVPV>
    {
        private TextBox txtHoTen = new TextBox { Name = "txtHoTen" };
        private TextBox txtMa = new TextBox { Name = "txtMa" };
        private TextBox txtGhiChu = new TextBox { Name = "txtGhiChu" };

        public frmQLPhucVU() : base("Phục vụ")
        {
            bang.Dong("Họ tên", txtHoTen);
            bang.Dong("Mã", txtMa);
            bang.Dong("Ghi chú", txtGhiChu);
        }

        /// <summary>Serving staff not deleted: IsXoa null counts as not deleted.</summary>
        public static IQueryable<NVPV> ConLam(kiot_dbEntities db)
        {
            return db.NVPVs.Where(x => x.IsXoa != true);
        }

        protected override void LayDanhSach(kiot_dbEntities db)
        {
            // Only rows kept by ConLam are listed, so flagged staff disappear from the grid after
            // deletion.
            grid.Nap(ConLam(db).ToList(), "Ma", "Mã", "HoTen", "Họ tên", "GhiChu", "Ghi chú");
        }

        protected override void HienThi(NVPV dong)
        {
            txtHoTen.Text = dong?.HoTen;
            txtMa.Text = dong?.Ma;
            txtGhiChu.Text = dong?.GhiChu;
        }

        protected override string Luu(kiot_dbEntities db)
        {
            // New rows get IsXoa set to false explicitly. Edits leave the flag as it is.
            var nv = todo == enum_to_do.Them ? db.NVPVs.Add(new NVPV { IsXoa = false }) : db.NVPVs.Find(id);
            nv.HoTen = txtHoTen.Text.Trim();
            nv.Ma = txtMa.Text.Trim();
            // GhiChu is stored untrimmed, unlike HoTen and Ma.
            nv.GhiChu = txtGhiChu.Text;
            return null;
        }

        protected override string Xoa(kiot_dbEntities db, int id)
        {
            // Nothing is removed, and no check against HoaDon is needed because the row stays.
            db.NVPVs.Find(id).IsXoa = true;
            return null;
        }
    }
}
