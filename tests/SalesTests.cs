/*
 * Runs one sale through the checkout form, then checks that the bill is stored, drops out of the
 * bill list when filtered by date, and appears in the per-cashier statistics. A fresh user is
 * created, so the bill can be found by employee code alone.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using dev_kiots.MDI;
using dev_kiots.Model;
using Xunit;

namespace dev_kiots.Tests
{
    public class SalesTests
    {
        [Fact]
        public void A_sale_is_saved_listed_with_the_bills_and_counted_for_its_cashier()
        {
            string code = LoginTests.NewUser("1");
            // Coffee ends up sold at 18000, while tea sells at its full 15000 once its discount
            // has ended.
            int a = ManagementTests.Item("Cà phê", 20000, 10), b = ManagementTests.Item("Trà", 15000, 50), later = 0;
            // The tea's discount ended yesterday.
            using (var db = new kiot_dbEntities())
            {
                db.ThucDons.Find(b).DenNgay = DateTime.Today.AddDays(-1);
                db.SaveChanges();
            }
            int ban = ManagementTests.Bill(b);
            HoaDon hd = null;
            LoginTests.LogIn(code, "1", main =>
            {
                var f = (frmTinhTien)UI.Open(main, "menu_tinhtien");
                Assert.True(UI.Get<DevExpress.XtraBars.Ribbon.RibbonControl>(main, "ribbonControl1").Minimized);
                // Paying with an empty cart only raises a message.
                UI.ClickForMessage(f, "btnThanhToan");
                UI.Pick(f, "gridMon", b);
                UI.Click(f, "btnChonMon");
                var cart = (DataGridView)UI.Find(f, "gridGioHang");
                cart.CurrentCell = cart[0, 0];
                // A non-numeric quantity is refused with a message before 3 is accepted: 3 × 15000
                // = 45000.
                UI.Type(f, "txtSoLuong", "x");
                UI.ClickForMessage(f, "btnSoLuong");
                UI.Type(f, "txtSoLuong", "3");
                UI.Click(f, "btnSoLuong");
                Assert.Equal(45000, f.ChiTiet.TongTienHang);
                UI.Click(f, "btnBoMon");
                // Picking coffee twice gives one line of 2, so 2 × 18000 + 15000 = 51000.
                foreach (int mon in new[] { a, b, a })
                {
                    UI.Pick(f, "gridMon", mon);
                    UI.Click(f, "btnChonMon");
                }
                Assert.Equal(51000, f.ChiTiet.TongTienHang);
                // A message comes first. The table, a 10% bill discount and 40.000 are then
                // entered. That is short of the 45900 due, so another message follows until 50.000
                // is paid.
                UI.ClickForMessage(f, "btnThanhToan");
                ((ComboBox)UI.Find(f, "cboBan")).SelectedValue = ban;
                UI.Type(f, "txtPTGiamGia", "10");
                UI.Type(f, "txtTienKhachDua", "40.000");
                UI.ClickForMessage(f, "btnThanhToan");
                UI.Type(f, "txtTienKhachDua", "50.000");
                Assert.Equal("Đủ tiền", f.ChiTiet.TrangThaiDuaTien);
                UI.ClickForMessage(f, "btnThanhToan");
                hd = UI.Db(db => db.HoaDons.Include("CTHoadons").Single(x => x.User.EmployeeCode == code));

                // Flagging the menu as changed and adding a dish makes the reopened checkout form
                // list the new dish and clear the flag.
                mySessions.ischanged_thucdon = true;
                later = ManagementTests.Item("Sinh tố", 30000);
                var bills = UI.Open(main, "menu_hoadon");
                UI.Pick(bills, "gridHoaDon", hd.ID);
                ((DateTimePicker)UI.Find(bills, "dtTu")).Value = DateTime.Today.AddDays(1);
                ((DateTimePicker)UI.Find(bills, "dtDen")).Value = DateTime.Today.AddDays(1);
                UI.Click(bills, "btnXem");
                Assert.Throws<InvalidOperationException>(() => UI.Pick(bills, "gridHoaDon", hd.ID));
                var stats = (DataGridView)UI.Find(UI.Open(main, "menu_tk"), "grid");
                var mine = stats.Rows.Cast<DataGridViewRow>().Select(r => (TKTheoNVVM)r.DataBoundItem).Single(x => x.IDNV == hd.IDUser);
                // Two distinct items and three portions give 51000, less 5100, leaving 45900.
                Assert.Equal(new decimal[] { 2, 3, 51000, 5100, 45900 }, new decimal[] { mine.SoMatHang, mine.SoPhan, mine.ThanhTien, mine.TienGiamGia, mine.TienThanhToan });
                UI.Open(main, "menu_tinhtien");
                UI.Pick(f, "gridMon", later);
                Assert.False(mySessions.ischanged_thucdon);
            });
            // Change is 50000 − 45900 = 4100, and the bill code equals its ID.
            Assert.Equal(new object[] { 51000, 10, 5100, 45900, 50000, 4100, hd.ID }, new object[] { hd.TongTien, hd.PTGiamGia, hd.TongTienGiamTheoPTHoaDon, hd.TienThanhToan, hd.TienKhachDua, hd.TienTraLai, hd.MaHD });
            Assert.Equal(new[] { "2 18000", "1 15000" }, hd.CTHoadons.OrderBy(x => x.ID).Select(x => x.SoLuong + " " + x.DonGia));
        }
    }
}
