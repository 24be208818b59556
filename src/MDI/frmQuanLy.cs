using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using dev_kiots.Utils;

namespace dev_kiots.MDI
{
    /// <summary>
    /// The management screens' list, fields and Thêm / Sửa / Xóa / Lưu. Luu and Xoa return the
    /// message of a refusal, else null.
    /// </summary>
    public abstract class frmQuanLy<T> : DevExpress.XtraEditors.XtraForm where T : class
    {
        protected TableLayoutPanel bang;
        protected DataGridView grid;
        protected enum_to_do todo;
        protected int id;
        protected PictureBox picAnh;

        protected frmQuanLy(string tieude)
        {
            Text = tieude;
            grid = myForm.Luoi(this, "grid");
            bang = myForm.Bang(this, DockStyle.Right);
            var nut = myForm.Hang(this, DockStyle.Bottom);
            // Null tells HienThi to clear the fields. Every subclass reads its row with
            // null-conditional access.
            myForm.Nut(nut, "btnThem", "Thêm", () => { todo = enum_to_do.Them; HienThi(null); });
            myForm.Nut(nut, "btnSua", "Sửa", () =>
            {
                if (Chon == null)
                    return;
                todo = enum_to_do.Sua;
                // id is captured now, so later moving the grid selection does not change which row
                // Lưu edits.
                id = IDChon;
                HienThi(Chon);
            });
            // Xóa uses the row selected at the moment of the click, not the stored id.
            myForm.Nut(nut, "btnXoa", "Xóa", () =>
            {
                if (Chon != null)
                    Ghi(db => Xoa(db, IDChon));
            });
            myForm.Nut(nut, "btnLuu", "Lưu", () => Ghi(Luu));
            Load += (s, e) => NapLai();
        }

        /// <summary>
        /// The as cast yields null when the bound item is not a T, which the buttons treat as no
        /// selection.
        /// </summary>
        protected T Chon { get { return grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as T; } }

        /// <summary>
        /// ID is read by reflection, so T must have an int property named ID. It is only read after
        /// Chon has been checked as non-null.
        /// </summary>
        private int IDChon { get { return (int)typeof(T).GetProperty("ID").GetValue(Chon); } }

        protected void Ghi(Func<kiot_dbEntities, string> viec)
        {
            using (var db = new kiot_dbEntities())
            {
                // On a non-null result the context is disposed without SaveChanges, dropping
                // whatever the callback added or changed.
                string loi = viec(db);
                if (loi != null)
                {
                    MessageBox.Show(loi);
                    return;
                }
                db.SaveChanges();
            }
            // The reload happens only after a successful save.
            NapLai();
        }

        protected void NapLai()
        {
            using (var db = new kiot_dbEntities())
            {
                // Plain objects, with no lazy loading once the context is gone.
                db.Configuration.ProxyCreationEnabled = false;
                LayDanhSach(db);
            }
        }

        /// <summary>Adds an image field whose picture comes from a file.</summary>
        protected void ThemAnh()
        {
            // Dong returns the control it placed, which is how picAnh is kept for DocAnh and
            // LayAnh.
            picAnh = bang.Dong("Ảnh", new PictureBox { Name = "picAnh", Height = 64, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle });
            var chon = bang.Dong("", new Button { Text = "Chọn ảnh..." });
            chon.Click += (s, e) =>
            {
                using (var dlg = new OpenFileDialog { Filter = "Ảnh|*.png;*.jpg;*.jpeg;*.bmp;*.gif" })
                    if (dlg.ShowDialog() == DialogResult.OK)
                        picAnh.Image = Image.FromFile(dlg.FileName);
            };
        }

        protected Image DocAnh(byte[] anh)
        {
            // The MemoryStream stays undisposed because GDI+ needs the source stream for the whole
            // life of an image made by FromStream.
            return anh == null ? null : Image.FromStream(new MemoryStream(anh));
        }

        protected byte[] LayAnh()
        {
            if (picAnh.Image == null)
                return null;
            using (var ms = new MemoryStream())
            {
                // Whatever the file's format was, the stored bytes are always PNG.
                picAnh.Image.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        protected abstract void LayDanhSach(kiot_dbEntities db);
        protected abstract void HienThi(T dong);
        protected abstract string Luu(kiot_dbEntities db);
        protected abstract string Xoa(kiot_dbEntities db, int id);
    }
}
