/*
 * Edits the VatLieuMonAn rows that attach VatLieu quantities to a ThucDon. The left grid picks the
 * ThucDon, and both its selection and the Số phần number rerun NapLai, which lists that item's
 * rows with each SoLuong multiplied by the chosen number. The grid and buttons inherited from
 * frmQuanLy add, edit and delete those rows. A separate button adds a new VatLieu and creates its
 * DanhMucVL by name when none matches.
 */
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using dev_kiots.Model;
using dev_kiots.Utils;

namespace dev_kiots.MDI
{
    public class frmVatLieuThucDon : frmQuanLy<VatLieuMonAnVM>
    {
        private DataGridView gridMon;
        private NumericUpDown numSoPhan = new NumericUpDown { Name = "numSoPhan", Minimum = 1 };
        private ComboBox cboVatLieu = new ComboBox { Name = "cboVatLieu", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "TenVatLieu", ValueMember = "ID" };
        private TextBox txtSoLuong = new TextBox { Name = "txtSoLuong" };
        private ComboBox cboDanhMucVL = new ComboBox { Name = "cboDanhMucVL", DisplayMember = "TenDanhMucVL" };

        public frmVatLieuThucDon() : base("VL - TD")
        {
            gridMon = myForm.Luoi(this, "gridMon");
            gridMon.Dock = DockStyle.Left;
            gridMon.Width = 400;
            // Every selection change reloads through frmQuanLy's NapLai with a fresh context.
            gridMon.SelectionChanged += (s, e) => NapLai();
            // The first two columns show the material's name and unit.
            grid.CellFormatting += (s, e) =>
            {
                // Columns 0 and 1 are both bound to the VatLieu entity, and the column index
                // decides whether its name or unit is shown.
                var vl = e.Value as VatLieu;
                if (vl != null)
                    e.Value = e.ColumnIndex == 0 ? vl.TenVatLieu : vl.DonViKL;
            };
            bang.Dong("Số phần", numSoPhan).ValueChanged += (s, e) => NapLai();
            bang.Dong("Vật liệu", cboVatLieu);
            bang.Dong("Số lượng", txtSoLuong);
            var ten = bang.Dong("Vật liệu mới", new TextBox { Name = "txtTenVatLieu" });
            var donVi = bang.Dong("Đơn vị", new TextBox { Name = "txtDonViKL" });
            bang.Dong("Danh mục vật liệu", cboDanhMucVL);
            // Runs through Ghi, so a missing name or category is refused without saving, and a
            // success reloads the combos.
            myForm.Nut(bang, "btnThemVatLieu", "Thêm vật liệu", () => Ghi(db =>
            {
                string danhMuc = cboDanhMucVL.Text.Trim();
                if (ten.Text.Trim() == "" || danhMuc == "")
                    return "Hãy nhập tên vật liệu và danh mục!";
                // An unmatched category name creates a new DanhMucVL, which is saved together with
                // the VatLieu.
                db.VatLieux.Add(new VatLieu
                {
                    TenVatLieu = ten.Text.Trim(), DonViKL = donVi.Text.Trim(),
                    DanhMucVL = db.DanhMucVLs.FirstOrDefault(x => x.TenDanhMucVL == danhMuc) ?? new DanhMucVL { TenDanhMucVL = danhMuc }
                });
                return null;
            }));
        }

        private ThucDonVLMAVM Mon { get { return gridMon.CurrentRow?.DataBoundItem as ThucDonVLMAVM; } }

        protected override void LayDanhSach(kiot_dbEntities db)
        {
            // The item grid is filled only once, which keeps its selection. Later reloads only
            // update the selected row's SoLuongVL.
            if (gridMon.DataSource == null)
                gridMon.Nap(db.ThucDons.Select(x => new ThucDonVLMAVM { ID = x.ID, TenMon = x.TenMon, TenDanhMuc = x.DanhMuc.TenDanhMuc, SoLuongVL = x.VatLieuMonAns.Count() }).ToList(),
                    "TenMon", "Món", "TenDanhMuc", "Danh mục", "SoLuongVL", "Số vật liệu");
            cboVatLieu.Nap(db.VatLieux.ToList());
            cboDanhMucVL.DataSource = db.DanhMucVLs.ToList();
            // With no item selected, a fresh ThucDonVLMAVM with the default ID 0 is used for the
            // query below.
            var mon = Mon ?? new ThucDonVLMAVM();
            int soPhan = (int)numSoPhan.Value;
            var ds = db.VatLieuMonAns.Include(x => x.VatLieu).Where(x => x.IDMon == mon.ID).ToList();
            // The new count is written into the bound view model, and Invalidate repaints gridMon
            // to show it.
            mon.SoLuongVL = ds.Count;
            gridMon.Invalidate();
            // SoLuongTheoPhan scales each quantity by the portion count. For example, 0.2 at 5
            // portions gives 1.0.
            grid.Nap(ds.Select(x => new VatLieuMonAnVM
            {
                ID = x.ID, IDVatLieu = x.IDVatLieu, SoLuong = x.SoLuong, VatLieu = x.VatLieu, SoPhan = soPhan, SoLuongTheoPhan = x.SoLuong * soPhan
            }).ToList(), "VatLieu", "Vật liệu", "VatLieu", "Đơn vị", "SoLuong", "Số lượng", "SoPhan", "Số phần", "SoLuongTheoPhan", "Theo số phần");
        }

        protected override void HienThi(VatLieuMonAnVM dong)
        {
            // A value of -1 matches no VatLieu, so a new row starts with nothing selected.
            cboVatLieu.SelectedValue = dong?.IDVatLieu ?? -1;
            txtSoLuong.Text = dong?.SoLuong.ToString();
        }

        protected override string Luu(kiot_dbEntities db)
        {
            if (Mon == null || cboVatLieu.SelectedValue == null)
                return "Hãy chọn món và vật liệu!";
            // decimal.TryParse reads the text with the current culture's decimal separator.
            if (!decimal.TryParse(txtSoLuong.Text, out decimal soLuong))
                return "Số lượng phải là số!";
            // New rows take the selected item's ID. Edits change only the material and quantity,
            // keeping IDMon.
            var ct = todo == enum_to_do.Them ? db.VatLieuMonAns.Add(new VatLieuMonAn { IDMon = Mon.ID }) : db.VatLieuMonAns.Find(id);
            ct.IDVatLieu = (int)cboVatLieu.SelectedValue;
            ct.SoLuong = soLuong;
            return null;
        }

        protected override string Xoa(kiot_dbEntities db, int id)
        {
            // Removes the row chosen in the grid and leaves the VatLieu itself untouched.
            db.VatLieuMonAns.Remove(db.VatLieuMonAns.Find(id));
            return null;
        }
    }
}
