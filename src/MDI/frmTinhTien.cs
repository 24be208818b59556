/*
 * Checkout screen. The left grid lists ThucDonVM items from frmQLThucDon.DanhSach, and the cart is
 * an in-memory DataTable shown in the middle grid. TinhLai recomputes ChiTiet and the summary
 * label whenever the cart, the invoice discount or the amount given changes. ThanhToan validates,
 * writes one HoaDon with its CTHoadon lines, and clears the cart. NapLai reruns on activation when
 * mySessions flags say items or categories changed.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using dev_kiots.Model;
using dev_kiots.Utils;

namespace dev_kiots.MDI
{
    public class frmTinhTien : DevExpress.XtraEditors.XtraForm
    {
        private ComboBox cboBan = new ComboBox { Name = "cboBan", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "TenBan", ValueMember = "ID" };
        private ComboBox cboNVPV = new ComboBox { Name = "cboNVPV", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "HoTen", ValueMember = "ID" };
        private TextBox txtSoLuong = new TextBox { Name = "txtSoLuong" };
        private TextBox txtPTGiamGia = new TextBox { Name = "txtPTGiamGia", Text = "0" };
        private TextBox txtTienKhachDua = new TextBox { Name = "txtTienKhachDua", Text = "0" };
        private Label lblChiTiet = new Label { AutoSize = true };
        private DataGridView gridMon, gridGioHang;
        /// <summary>
        /// The cart survives NapLai, which only rebinds the grid to it. Only ThanhToan and the
        /// remove button take rows out.
        /// </summary>
        private DataTable gioHang = new DataTable();
        /// <summary>
        /// Public, and it always holds the figures of the most recent TinhLai, which ThanhToan
        /// saves.
        /// </summary>
        public ChiTietTinhTienVM ChiTiet = new ChiTietTinhTienVM();

        public frmTinhTien()
        {
            Text = "Tính tiền";
            // Integer columns let Field<int> and Sum read values without conversion. TenMon gets
            // the default string type.
            foreach (var cot in new[] { "ID", "IDMon", "SoLuong", "DonGia", "ThanhTien" })
                gioHang.Columns.Add(cot, typeof(int));
            gioHang.Columns.Add("TenMon");
            gridGioHang = myForm.Luoi(this, "gridGioHang");
            gridMon = myForm.Luoi(this, "gridMon");
            gridMon.Dock = DockStyle.Left;
            gridMon.Width = 400;
            gridMon.RowTemplate.Height = 48;
            var bang = myForm.Bang(this, DockStyle.Right);
            bang.Dong("Bàn", cboBan);
            bang.Dong("Phục vụ", cboNVPV);
            bang.Dong("Số lượng", txtSoLuong);
            // Dong returns the box, so totals are recomputed on every keystroke.
            bang.Dong("Giảm giá hóa đơn (%)", txtPTGiamGia).TextChanged += (s, e) => TinhLai();
            bang.Dong("Khách đưa", txtTienKhachDua).TextChanged += (s, e) => TinhLai();
            bang.Dong("", lblChiTiet);
            var nut = myForm.Hang(this, DockStyle.Bottom);
            myForm.Nut(nut, "btnChonMon", "Thêm món", () => ChonMon((ThucDonVM)gridMon.CurrentRow?.DataBoundItem));
            myForm.Nut(nut, "btnSoLuong", "Đổi số lượng", DoiSoLuong);
            // TinhLai runs even when no cart row was selected.
            myForm.Nut(nut, "btnBoMon", "Bỏ món", () => { if (DongChon != null) gioHang.Rows.Remove(DongChon); TinhLai(); });
            myForm.Nut(nut, "btnThanhToan", "Thanh toán", ThanhToan);
            Load += (s, e) => NapLai();
            // Items and categories changed on their screens are read again when this tab comes back.
            Activated += (s, e) =>
            {
                if (mySessions.ischanged_thucdon || mySessions.ischanged_danhmuc)
                    NapLai();
            };
        }

        private void NapLai()
        {
            // The flags are cleared before reloading, so one activation consumes them.
            mySessions.ischanged_thucdon = mySessions.ischanged_danhmuc = false;
            using (var db = new kiot_dbEntities())
            {
                cboBan.DataSource = db.Bans.ToList();
                // No table is preselected, so ThanhToan's check forces the cashier to pick one.
                cboBan.SelectedIndex = -1;
                // A blank NVPV whose ID is the default 0 heads the list. ThanhToan stores it as a
                // null IDNVPV.
                cboNVPV.DataSource = new[] { new NVPV { HoTen = "" } }.Concat(frmQLPhucVU.ConLam(db)).ToList();
                gridMon.Nap(frmQLThucDon.DanhSach(db), "Anh", "Ảnh", "TenMon", "Món", "GiaMoi", "Giá", "GiamGia", "Giảm giá");
            }
            gridGioHang.Nap(gioHang, "TenMon", "Món", "SoLuong", "Số lượng", "DonGia", "Đơn giá", "ThanhTien", "Thành tiền");
            TinhLai();
        }

        private void ChonMon(ThucDonVM mon)
        {
            // The DataTable filter finds an existing row for the item. A new row gets ID as the
            // row count plus one, SoLuong 0, DonGia from GiaMoi (the discounted price) and
            // ThanhTien 0.
            var dong = gioHang.Select("IDMon = " + mon.ID).FirstOrDefault()
                ?? gioHang.Rows.Add(gioHang.Rows.Count + 1, mon.ID, 0, mon.GiaMoi, 0, mon.TenMon);
            // In both cases the quantity rises by one, so the first click gives 1 and the second
            // gives 2.
            DatSoLuong(dong, dong.Field<int>("SoLuong") + 1);
        }

        private DataRow DongChon { get { return (gridGioHang.CurrentRow?.DataBoundItem as DataRowView)?.Row; } }

        private void DoiSoLuong()
        {
            if (DongChon == null)
                return;
            // checkInt must pass before int.Parse runs. Zero and negative quantities are refused.
            if (TinhTienHelpers.checkInt(txtSoLuong.Text) && int.Parse(txtSoLuong.Text) > 0)
                DatSoLuong(DongChon, int.Parse(txtSoLuong.Text));
            else
                MessageBox.Show("Số lượng phải là số nguyên dương!");
        }

        private void DatSoLuong(DataRow dong, int soLuong)
        {
            dong["SoLuong"] = soLuong;
            // For example, 3 times a DonGia of 25000 gives 75000.
            dong["ThanhTien"] = soLuong * dong.Field<int>("DonGia");
            TinhLai();
        }

        private void TinhLai()
        {
            var ct = ChiTiet;
            ct.TongTienHang = gioHang.AsEnumerable().Sum(x => x.Field<int>("ThanhTien"));
            // Text that fails checkInt counts as a 0% discount.
            ct.PTGiamGia = TinhTienHelpers.checkInt(txtPTGiamGia.Text) ? int.Parse(txtPTGiamGia.Text) : 0;
            // For example, 120000 of goods at 10% gives a discount of 12000, leaving 108000 to
            // pay.
            ct.SotienGiamGia = (int)(ct.TongTienHang * ct.PTGiamGia / 100);
            ct.TongTienThanhToan = ct.TongTienHang - ct.SotienGiamGia;
            ct.TienKhachDua = txtTienKhachDua.Text.GetIntegerDotDot();
            // The change is never negative: 100000 given against 108000 gives 0 and the not-enough
            // status.
            ct.TienThuaTraKhach = Math.Max(0, ct.TienKhachDua - ct.TongTienThanhToan);
            ct.TrangThaiDuaTien = ct.TienKhachDua >= ct.TongTienThanhToan ? "Đủ tiền" : "Chưa đủ tiền";
            lblChiTiet.Text = string.Format("Tiền hàng: {0}\nGiảm giá: {1}\nThanh toán: {2}\nTrả lại: {3}\n{4}\n{5}", ct.TongTienHang.ToMoneyStr(),
                ct.SotienGiamGia.ToMoneyStr(), ct.TongTienThanhToan.ToMoneyStr(), ct.TienThuaTraKhach.ToMoneyStr(), ct.TrangThaiDuaTien, ct.TongTienThanhToan.DocTien());
        }

        private void ThanhToan()
        {
            var ct = ChiTiet;
            // Checks run in order: empty cart, then no table, then too little money. Only the
            // first failure is shown.
            string loi = gioHang.Rows.Count == 0 ? "Giỏ hàng chưa có món!" : cboBan.SelectedValue == null ? "Hãy chọn bàn!"
                : ct.TienKhachDua < ct.TongTienThanhToan ? "Khách đưa chưa đủ tiền!" : null;
            if (loi != null)
            {
                MessageBox.Show(loi);
                return;
            }
            using (var db = new kiot_dbEntities())
            {
                int nvpv = (int)cboNVPV.SelectedValue;
                // The totals come from ChiTiet as TinhLai last left them, and TinhLai reruns on
                // every edit that affects them.
                var hd = db.HoaDons.Add(new HoaDon
                {
                    IDBan = (int)cboBan.SelectedValue, IDNVPV = nvpv == 0 ? (int?)null : nvpv, IDUser = mySessions.user.ID, Ngay = DateTime.Now,
                    TongTien = (int)ct.TongTienHang, PTGiamGia = (int)ct.PTGiamGia, TongTienGiamTheoPTHoaDon = (int)ct.SotienGiamGia,
                    TienThanhToan = (int)ct.TongTienThanhToan, TienKhachDua = (int)ct.TienKhachDua, TienTraLai = (int)ct.TienThuaTraKhach
                });
                // getIDThucDonGioHang turns the cart rows into IDSP, SL and GiaBan values, and
                // each line's ThanhTien is recomputed from them.
                foreach (var mon in TinhTienHelpers.getIDThucDonGioHang(gioHang))
                    hd.CTHoadons.Add(new CTHoadon { IDMon = mon.IDSP, SoLuong = mon.SL, DonGia = mon.GiaBan, ThanhTien = mon.SL * mon.GiaBan });
                // The first save assigns hd.ID. MaHD is then set to that ID and saved a second
                // time.
                db.SaveChanges();
                hd.MaHD = hd.ID;
                db.SaveChanges();
            }
            gioHang.Rows.Clear();
            // Setting the boxes to 0 fires TextChanged when their text differs, which reruns
            // TinhLai.
            txtTienKhachDua.Text = txtPTGiamGia.Text = "0";
            MessageBox.Show("Đã thanh toán.");
        }
    }
}
