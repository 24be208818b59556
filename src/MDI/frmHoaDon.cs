/*
 * Lists the HoaDon rows whose Ngay falls in a range picked through myForm.Khoang, with money
 * columns formatted by ToMoneyStr and a total of TienThanhToan in the label under the grids.
 * Selecting an invoice loads its CTHoadon lines into the lower grid, using its own short-lived
 * context. The range query runs when the form loads, through the xem that Khoang returns.
 */
using System.Linq;
using System.Windows.Forms;
using dev_kiots.Utils;

namespace dev_kiots.MDI
{
    public class frmHoaDon : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Docked at the bottom, so it stays below both grids.
        /// </summary>
        private Label lblTong = new Label { Name = "lblTong", Dock = DockStyle.Bottom };

        public frmHoaDon()
        {
            Text = "Hóa đơn";
            var gridHoaDon = myForm.Luoi(this, "gridHoaDon");
            var gridChiTiet = myForm.Luoi(this, "gridChiTiet");
            gridChiTiet.Dock = DockStyle.Bottom;
            Controls.Add(lblTong);
            var xem = myForm.Khoang(this, (tu, den) =>
            {
                using (var db = new kiot_dbEntities())
                {
                    // Half-open range: tu is included and den is excluded, so consecutive ranges
                    // never count an invoice twice.
                    var hd = db.HoaDons.Where(x => x.Ngay >= tu && x.Ngay < den).ToList();
                    // The projection runs in memory after ToList but still inside the using block,
                    // so the Ban, User and NVPV it reads are fetched while db is open. A null NVPV
                    // shows as an empty string.
                    gridHoaDon.Nap(hd.Select(x => new
                    {
                        x.ID, x.MaHD, x.Ngay, x.Ban.TenBan, x.User.FullName, PhucVu = x.NVPV == null ? "" : x.NVPV.HoTen, TongTien = x.TongTien.ToMoneyStr(),
                        Giam = x.TongTienGiamTheoPTHoaDon.ToMoneyStr(), ThanhToan = x.TienThanhToan.ToMoneyStr()
                    }).ToList(), "MaHD", "Mã HĐ", "Ngay", "Ngày", "TenBan", "Bàn", "FullName", "Thu ngân", "PhucVu", "Phục vụ",
                        "TongTien", "Tiền hàng", "Giam", "Giảm giá", "ThanhToan", "Thanh toán");
                    // The sum is taken over the same list the grid shows, so the total always
                    // matches the rows, and it is zero for an empty range.
                    lblTong.Text = "Tổng thu: " + hd.Sum(x => x.TienThanhToan).ToMoneyStr();
                }
            });
            gridHoaDon.SelectionChanged += (s, e) =>
            {
                var hd = gridHoaDon.CurrentRow?.DataBoundItem;
                // The rows are anonymous objects, so ID is read by reflection. With no current
                // row, id falls back to 0.
                int id = hd == null ? 0 : (int)hd.GetType().GetProperty("ID").GetValue(hd);
                using (var db = new kiot_dbEntities())
                    gridChiTiet.Nap(db.CTHoadons.Where(x => x.IDHoaDon == id).ToList().Select(x => new
                    {
                        x.ThucDon.TenMon, x.SoLuong, DonGia = x.DonGia.ToMoneyStr(), ThanhTien = x.ThanhTien.ToMoneyStr()
                    }).ToList(), "TenMon", "Món", "SoLuong", "Số lượng", "DonGia", "Đơn giá", "ThanhTien", "Thành tiền");
            };
            // The first query runs once the form is shown.
            Load += (s, e) => xem();
        }
    }
}
