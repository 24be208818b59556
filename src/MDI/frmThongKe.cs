/*
 * Summarises the HoaDon rows in a chosen date range per User: the number of distinct items, total
 * portions, and sums of TongTien, the invoice discount and TienThanhToan. Invoices and their
 * CTHoadon lines are loaded with Include, then grouped and summed in memory.
 */
using System.Data.Entity;
using System.Linq;
using dev_kiots.Model;
using dev_kiots.Utils;

namespace dev_kiots.MDI
{
    public class frmThongKe : DevExpress.XtraEditors.XtraForm
    {
        public frmThongKe()
        {
            Text = "Thống kê theo nhân viên";
            var grid = myForm.Luoi(this, "grid");
            // Same half-open range as frmHoaDon: tu included, den excluded.
            var xem = myForm.Khoang(this, (tu, den) =>
            {
                // Grouping by the User object works because one context returns one instance per
                // user. For example, a user whose two invoices both hold IDMon 5, with quantities
                // 2 and 3, gets SoMatHang 1 and SoPhan 5.
                using (var db = new kiot_dbEntities())
                    grid.Nap(db.HoaDons.Where(x => x.Ngay >= tu && x.Ngay < den).Include(x => x.User).Include(x => x.CTHoadons).ToList()
                        .GroupBy(x => x.User).Select(g => new TKTheoNVVM
                        {
                            IDNV = g.Key.ID, HoTenNhanVien = g.Key.FullName,
                            SoMatHang = g.SelectMany(x => x.CTHoadons).Select(x => x.IDMon).Distinct().Count(),
                            SoPhan = g.SelectMany(x => x.CTHoadons).Sum(x => x.SoLuong), ThanhTien = g.Sum(x => x.TongTien),
                            TienGiamGia = g.Sum(x => x.TongTienGiamTheoPTHoaDon), TienThanhToan = g.Sum(x => x.TienThanhToan)
                        }).ToList(), "HoTenNhanVien", "Nhân viên", "SoMatHang", "Số món", "SoPhan", "Số phần",
                        "ThanhTien", "Tiền hàng", "TienGiamGia", "Giảm giá", "TienThanhToan", "Thanh toán");
            });
            // Shows the default range as soon as the form loads.
            Load += (s, e) => xem();
        }
    }
}
