/*
 * Management screen for ThucDon rows, shown through ThucDonVM. DanhSach builds the view models,
 * working out each item's current discount with ThucDonVM.genGiamGia, and frmTinhTien uses it too.
 * Saving validates the name and category, parses the price with GetIntegerDotDot and stores each
 * date bound only when its picker is checked. Saving or deleting sets mySessions.ischanged_thucdon
 * so frmTinhTien reloads its items.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using dev_kiots.Model;
using dev_kiots.Utils;

namespace dev_kiots.MDI
{
    public class frmQLThucDon : frmQuanLy<ThucDonVM>
    {
        private TextBox txtTenMon = new TextBox { Name = "txtTenMon" };
        private ComboBox cboDanhMuc = new ComboBox { Name = "cboDanhMuc", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "TenDanhMuc", ValueMember = "ID" };
        private TextBox txtGiaBan = new TextBox { Name = "txtGiaBan" };
        private NumericUpDown numPTGiamGia = new NumericUpDown { Name = "numPTGiamGia" };
        private DateTimePicker dtTuNgay = new DateTimePicker { Name = "dtTuNgay", ShowCheckBox = true, Format = DateTimePickerFormat.Short };
        private DateTimePicker dtDenNgay = new DateTimePicker { Name = "dtDenNgay", ShowCheckBox = true, Format = DateTimePickerFormat.Short };

        public frmQLThucDon() : base("Thực đơn")
        {
            bang.Dong("Tên món", txtTenMon);
            bang.Dong("Danh mục", cboDanhMuc);
            bang.Dong("Giá bán", txtGiaBan);
            bang.Dong("Giảm giá (%)", numPTGiamGia);
            bang.Dong("Từ ngày", dtTuNgay);
            bang.Dong("Đến ngày", dtDenNgay);
            ThemAnh();
        }

        /// <summary>The menu items with their category, current discount and image.</summary>
        public static List<ThucDonVM> DanhSach(kiot_dbEntities db)
        {
            // Include fetches each DanhMuc in the same query. ToList comes before Select because
            // genGiamGia and LayAnhMacDinh are ordinary methods that LINQ to Entities cannot
            // translate.
            return db.ThucDons.Include(x => x.DanhMuc).ToList().Select(x =>
            {
                // Item1 is the shown GiamGia value. Item2 decides whether the discounted price
                // applies today.
                var gg = ThucDonVM.genGiamGia(x.GiaBan, x.PTGiamGia ?? 0, x.TuNgay, x.DenNgay);
                // When Item2 is true, GiaMoi is GiaBan minus GiaBan times PTGiamGia over 100. For
                // example, 50000 at 10% gives 50000 minus 5000, which is 45000. Otherwise GiaMoi
                // equals GiaBan.
                return new ThucDonVM
                {
                    ID = x.ID, TenMon = x.TenMon, IDDanhMuc = x.IDDanhMuc, TenDanhMuc = x.DanhMuc.TenDanhMuc, GiaBan = x.GiaBan,
                    PTGiamGia = x.PTGiamGia, TuNgay = x.TuNgay, DenNgay = x.DenNgay, GiamGia = gg.Item1,
                    GiaMoi = gg.Item2 ? x.GiaBan - x.GiaBan * x.PTGiamGia.Value / 100 : x.GiaBan, Anh = ThucDonVM.LayAnhMacDinh(x)
                };
            }).ToList();
        }

        protected override void LayDanhSach(kiot_dbEntities db)
        {
            // The combo is refilled on every reload, so categories added on their own screen show
            // up.
            cboDanhMuc.Nap(db.DanhMucs.ToList());
            grid.Nap(DanhSach(db), "TenMon", "Tên món", "TenDanhMuc", "Danh mục", "GiaBan", "Giá bán", "GiamGia", "Giảm giá", "Anh", "Ảnh");
        }

        protected override void HienThi(ThucDonVM dong)
        {
            txtTenMon.Text = dong?.TenMon;
            // A value of -1 matches no category, so a new entry starts with nothing selected. Luu
            // then refuses until one is chosen.
            cboDanhMuc.SelectedValue = dong?.IDDanhMuc ?? -1;
            txtGiaBan.Text = dong?.GiaBan.ToMoneyStr();
            numPTGiamGia.Value = dong?.PTGiamGia ?? 0;
            // Checked records whether a bound is set. The today fallback only gives the picker a
            // valid value when it is unchecked.
            dtTuNgay.Checked = dong?.TuNgay != null;
            dtTuNgay.Value = dong?.TuNgay ?? DateTime.Today;
            dtDenNgay.Checked = dong?.DenNgay != null;
            dtDenNgay.Value = dong?.DenNgay ?? DateTime.Today;
            // The item's own image, not the category's that the list shows in its place.
            using (var db = new kiot_dbEntities())
                picAnh.Image = dong == null ? null : DocAnh(db.ThucDons.Find(dong.ID).Anh);
        }

        protected override string Luu(kiot_dbEntities db)
        {
            // Both checks run before any entity is added, so a refusal leaves the context
            // unchanged.
            if (txtTenMon.Text.Trim() == "")
                return "Tên món không được trống!";
            if (cboDanhMuc.SelectedValue == null)
                return "Hãy chọn danh mục!";
            var td = todo == enum_to_do.Them ? db.ThucDons.Add(new ThucDon()) : db.ThucDons.Find(id);
            td.TenMon = txtTenMon.Text.Trim();
            td.IDDanhMuc = (int)cboDanhMuc.SelectedValue;
            td.GiaBan = txtGiaBan.Text.GetIntegerDotDot();
            td.PTGiamGia = (int)numPTGiamGia.Value;
            // Date drops the time of day, so the stored bounds are whole days.
            td.TuNgay = dtTuNgay.Checked ? dtTuNgay.Value.Date : (DateTime?)null;
            td.DenNgay = dtDenNgay.Checked ? dtDenNgay.Value.Date : (DateTime?)null;
            td.Anh = LayAnh();
            mySessions.ischanged_thucdon = true;
            return null;
        }

        protected override string Xoa(kiot_dbEntities db, int id)
        {
            // Items referenced by any CTHoadon cannot be deleted.
            if (db.CTHoadons.Any(x => x.IDMon == id))
                return "Món đã có trong hóa đơn, không xóa được!";
            // The item's VatLieuMonAn rows are removed first, in the same SaveChanges, so none is
            // left pointing at the deleted ThucDon.
            db.VatLieuMonAns.RemoveRange(db.VatLieuMonAns.Where(x => x.IDMon == id));
            db.ThucDons.Remove(db.ThucDons.Find(id));
            mySessions.ischanged_thucdon = true;
            return null;
        }
    }
}
