/*
 * Tests each management screen against the real database. Rows are seeded through Item and Bill
 * with names made unique by Unique, each screen is opened from its ribbon entry, and the tests
 * add, edit and delete through its buttons. A recurring rule is that a row still referenced is
 * refused on delete: a billed table or item, or a category with items. A fresh row is removed, or
 * for staff and users only flagged IsXoa.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dev_kiots.MDI;
using dev_kiots.Model;
using Xunit;

namespace dev_kiots.Tests
{
    public class ManagementTests
    {
        static string Unique(string name)
        {
            // Six hex characters of a new GUID follow a space, so lookups by name with Single find
            // exactly the row this run created.
            return name + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        /// <summary>A bill with one line of the item, at the table; returns the table's ID.</summary>
        internal static int Bill(int idMon)
        {
            return UI.Db(db =>
            {
                // The table is created together with the bill, so one SaveChanges inserts both and
                // the generated IDBan is filled in afterwards. IDUser 1 requires a user with that
                // ID.
                var hd = db.HoaDons.Add(new HoaDon { Ban = new Ban { TenBan = Unique("Bàn") }, IDUser = 1, Ngay = DateTime.Now });
                hd.CTHoadons.Add(new CTHoadon { IDMon = idMon, SoLuong = 1 });
                db.SaveChanges();
                return hd.IDBan;
            });
        }

        internal static int Item(string name, int price, int percent = 0)
        {
            return UI.Db(db =>
            {
                // Each item gets its own new category and a discount valid today only; percent
                // defaults to 0.
                var td = db.ThucDons.Add(new ThucDon { TenMon = Unique(name), GiaBan = price, PTGiamGia = percent, TuNgay = DateTime.Today, DenNgay = DateTime.Today, DanhMuc = new DanhMuc { TenDanhMuc = Unique("DM") } });
                db.SaveChanges();
                return td.ID;
            });
        }

        [Fact]
        public void Tables_are_added_renamed_and_deleted_unless_billed()
        {
            string name = Unique("Bàn"), renamed = Unique("Bàn");
            // billed is a table that has a bill, used below to check that such a table is not
            // deleted.
            int billed = Bill(Item("Món", 1000));
            UI.Screen<frmQLBan>("menu_ban", f =>
            {
                UI.Click(f, "btnThem");
                UI.Type(f, "txtTenBan", name);
                UI.Click(f, "btnLuu");
                int id = UI.Db(db => db.Bans.Single(x => x.TenBan == name).ID);
                UI.Pick(f, "grid", id);
                UI.Click(f, "btnSua");
                UI.Type(f, "txtTenBan", renamed);
                UI.Click(f, "btnLuu");
                Assert.Equal(renamed, UI.Db(db => db.Bans.Find(id).TenBan));
                UI.Pick(f, "grid", billed);
                UI.ClickForMessage(f, "btnXoa");
                UI.Pick(f, "grid", id);
                UI.Click(f, "btnXoa");
                Assert.Null(UI.Db(db => db.Bans.Find(id)));
            });
        }

        [Fact]
        public void Menu_items_are_saved_with_price_discount_and_image()
        {
            string name = Unique("Cà phê");
            Item("Bánh", 1000);
            int billed = Item("Trà", 1000), dm = UI.Db(db => db.ThucDons.Find(billed).IDDanhMuc);
            Bill(billed);
            // The flag is cleared first, so the assertion after saving shows that the save set it.
            mySessions.ischanged_thucdon = false;
            UI.Screen<frmQLThucDon>("menu_thucdon", f =>
            {
                UI.Click(f, "btnThem");
                // Both saves made before the category, price and the rest are filled are expected
                // to be refused.
                UI.ClickForMessage(f, "btnLuu");
                UI.Type(f, "txtTenMon", name);
                UI.ClickForMessage(f, "btnLuu");
                ((ComboBox)UI.Find(f, "cboDanhMuc")).SelectedIndex = 0;
                // The price is typed with a dot as the thousands separator and is expected to be
                // stored as 25000.
                UI.Type(f, "txtGiaBan", "25.000");
                ((NumericUpDown)UI.Find(f, "numPTGiamGia")).Value = 10;
                ((DateTimePicker)UI.Find(f, "dtTuNgay")).Checked = true;
                ((DateTimePicker)UI.Find(f, "dtDenNgay")).Checked = true;
                ((PictureBox)UI.Find(f, "picAnh")).Image = new Bitmap(4, 4);
                UI.Click(f, "btnLuu");
                var td = UI.Db(db => db.ThucDons.Single(x => x.TenMon == name));
                Assert.Equal(new object[] { 25000, 10, DateTime.Today, DateTime.Today }, new object[] { td.GiaBan, td.PTGiamGia, td.TuNgay, td.DenNgay });
                Assert.NotNull(td.Anh);
                Assert.True(mySessions.ischanged_thucdon);
                // The list shows the discount applied to the price: 10% of 25000 is 2500, leaving
                // 22500, written 22.500.
                Assert.StartsWith("10% còn 22.500", UI.Db(db => frmQLThucDon.DanhSach(db).Single(x => x.ID == td.ID).GiamGia));
                UI.Pick(f, "grid", billed);
                UI.Click(f, "btnSua");
                // Editing the billed item and saving without changes must keep its category, which
                // is checked against dm as read before the screen opened.
                UI.Click(f, "btnLuu");
                UI.Click(f, "btnLuu");
                Assert.Equal(dm, UI.Db(db => db.ThucDons.Find(billed).IDDanhMuc));
                UI.Pick(f, "grid", billed);
                UI.ClickForMessage(f, "btnXoa");
                UI.Pick(f, "grid", td.ID);
                UI.Click(f, "btnXoa");
                Assert.Null(UI.Db(db => db.ThucDons.Find(td.ID)));
            });
        }

        [Fact]
        public void Categories_with_items_are_not_deleted()
        {
            string name = Unique("Nước");
            int used = UI.Db(db => db.ThucDons.Find(Item("Món", 1000)).IDDanhMuc);
            mySessions.ischanged_danhmuc = false;
            UI.Screen<frmQLDanhMuc>("menu_danhmuc", f =>
            {
                UI.Click(f, "btnThem");
                UI.Type(f, "txtTenDanhMuc", name);
                UI.Click(f, "btnLuu");
                Assert.True(mySessions.ischanged_danhmuc);
                // Deleting the category of a saved item must be refused, while the new empty
                // category is removed outright.
                UI.Pick(f, "grid", used);
                UI.ClickForMessage(f, "btnXoa");
                UI.Pick(f, "grid", UI.Db(db => db.DanhMucs.Single(x => x.TenDanhMuc == name).ID));
                UI.Click(f, "btnXoa");
                Assert.False(UI.Db(db => db.DanhMucs.Any(x => x.TenDanhMuc == name)));
            });
        }

        [Fact]
        public void Deleted_serving_staff_leave_the_list()
        {
            string name = Unique("Lan");
            // A staff row with only a name set checks that the grid copes with empty fields before
            // the real row is picked.
            var nulled = new NVPV { HoTen = Unique("Null") };
            using (var db = new kiot_dbEntities())
            {
                db.NVPVs.Add(nulled);
                db.SaveChanges();
            }
            UI.Screen<frmQLPhucVU>("menu_phucvu", f =>
            {
                UI.Click(f, "btnThem");
                UI.Type(f, "txtHoTen", name);
                UI.Type(f, "txtMa", "PV1");
                UI.Click(f, "btnLuu");
                int id = UI.Db(db => db.NVPVs.Single(x => x.HoTen == name).ID);
                UI.Pick(f, "grid", nulled.ID);
                UI.Pick(f, "grid", id);
                UI.Click(f, "btnXoa");
                // Deleting only sets IsXoa and the row leaves the grid, so picking its ID is
                // expected to throw InvalidOperationException.
                Assert.True(UI.Db(db => db.NVPVs.Find(id).IsXoa));
                Assert.Throws<InvalidOperationException>(() => UI.Pick(f, "grid", id));
            });
        }

        [Fact]
        public void Users_are_added_with_a_unique_code_and_deleted_users_cannot_log_in()
        {
            // Replace removes the space Unique inserts, keeping the code one word.
            string code = Unique("nv").Replace(" ", "");
            UI.Screen<frmUserManager>("menu_qlnhanvien", f =>
            {
                UI.Click(f, "btnThem");
                // An empty code and the existing code admin are both expected to be refused before
                // the unique code is saved.
                UI.ClickForMessage(f, "btnLuu");
                UI.Type(f, "txtEmployeeCode", "admin");
                UI.ClickForMessage(f, "btnLuu");
                UI.Type(f, "txtEmployeeCode", code);
                UI.Type(f, "txtPassword", "mk");
                UI.Click(f, "btnLuu");
                int id = UI.Db(db => db.Users.Single(x => x.EmployeeCode == code).ID);
                UI.Pick(f, "grid", id);
                UI.Click(f, "btnXoa");
            });
            Assert.True(UI.Db(db => db.Users.Single(x => x.EmployeeCode == code).IsXoa));
            // The deleted user still exists but is flagged, and frmLogin skips users with IsXoa
            // true, so no main window opens.
            Assert.Null(LoginTests.LogIn(code, "mk"));
        }

        [Fact]
        public void A_recipe_lists_its_materials_per_portion()
        {
            int mon = Item("Sinh tố", 30000);
            string dm = Unique("Sữa");
            UI.Screen<frmVatLieuThucDon>("menu_VLTD", f =>
            {
                UI.Pick(f, "gridMon", mon);
                UI.ClickForMessage(f, "btnThemVatLieu");
                foreach (var vl in new[] { "Sữa tươi", "Sữa đặc" })
                {
                    UI.Type(f, "txtTenVatLieu", vl);
                    // Both materials are given the same new category name, and the count below
                    // expects that category stored once.
                    UI.Type(f, "cboDanhMucVL", dm);
                    UI.Click(f, "btnThemVatLieu");
                }
                var cbo = (ComboBox)UI.Find(f, "cboVatLieu");
                UI.Click(f, "btnThem");
                UI.ClickForMessage(f, "btnLuu");
                foreach (var sl in new[] { "x", "0,5", "2" })
                {
                    // x is expected to be refused, while 0,5 and 2 are saved for the last two
                    // entries; 0,5 is read with a comma as the decimal separator.
                    cbo.SelectedIndex = cbo.Items.Count - (sl == "2" ? 1 : 2);
                    UI.Type(f, "txtSoLuong", sl);
                    UI.Run(() => UI.Click(f, "btnLuu"));
                    Assert.Equal(sl == "x" ? 1 : 0, UI.Messages.Count);
                }
                ((NumericUpDown)UI.Find(f, "numSoPhan")).Value = 3;
                // With three portions, each saved amount is multiplied: 0.5 x 3 = 1.5 and 2 x 3 =
                // 6, while the database keeps the per-portion 0.5 and 2.
                Assert.Equal(new[] { 1.5m, 6m }, ((DataGridView)UI.Find(f, "grid")).Rows.Cast<DataGridViewRow>().Select(r => ((VatLieuMonAnVM)r.DataBoundItem).SoLuongTheoPhan));
                Assert.Equal(new[] { 0.5m, 2m }, UI.Db(db => db.VatLieuMonAns.Where(x => x.IDMon == mon).OrderBy(x => x.ID).Select(x => x.SoLuong).ToList()));
                Assert.Equal(1, UI.Db(db => db.DanhMucVLs.Count(x => x.TenDanhMucVL == dm)));
                var item = (ThucDonVLMAVM)((DataGridView)UI.Find(f, "gridMon")).CurrentRow.DataBoundItem;
                Assert.Equal(2, item.SoLuongVL);
                UI.Click(f, "btnXoa");
                // The same item object is expected to show one material fewer once a line is
                // deleted.
                Assert.Equal(1, item.SoLuongVL);
            });
        }

        [Fact]
        public void Settings_change_the_title()
        {
            UI.Screen<frmConfig>("menu_cauhinh", f =>
            {
                UI.Type(f, "txtStoreName", "Quán Mới");
                // Saving the settings is expected to retitle the main window as the store name, a
                // dash and the app name, the same format the admin login test checks.
                UI.Run(() => UI.Click(f, "btnLuu"));
                Assert.Equal("Quán Mới-" + mySessions.conf.AppName, f.MdiParent.Text);
                Assert.Equal("Quán Mới", UI.Db(db => db.Configs.First().StoreName));
            });
        }
    }
}
