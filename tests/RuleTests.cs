using System;
using System.Data;
using System.Globalization;
using System.Threading;
using dev_kiots.MDI;
using dev_kiots.Model;
using Xunit;

namespace dev_kiots.Tests
{
    public class RuleTests
    {
        public RuleTests()
        {
            // The culture that Form1 sets once someone is logged in.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
        }

        [Fact]
        public void Money_text_is_read_and_written()
        {
            Assert.Equal(1250000, "1.250.000".GetIntegerDotDot());
            Assert.Equal(0, " ".GetIntegerDotDot());
            Assert.Equal(0, "12a".GetIntegerDotDot());
            Assert.Equal("12,50", 12.5m.ToMoneyStr());
            Assert.Equal("-12,50", (-12.5m).ToMoneyStr());
            Assert.Equal("-12,50", ((decimal?)-12.5m).ToMoneyStr());
            Assert.Equal("12", 12.004m.ToMoneyStr());
            Assert.Equal("-", ((int?)null).ToMoneyStr());
            Assert.Equal("1.250.000", 1250000.ToMoneyStr());
        }

        [Theory]
        [InlineData("0", "Không đồng")]
        [InlineData("105", "Một trăm lẻ năm đồng")]
        [InlineData("21", "Hai mươi mốt đồng")]
        [InlineData("25", "Hai mươi lăm đồng")]
        [InlineData("111", "Một trăm mười một đồng")]
        [InlineData("12", "Mười hai đồng")]
        [InlineData("19500", "Mười chín ngàn, năm trăm đồng")]
        [InlineData("12000000", "Mười hai triệu đồng")]
        [InlineData("1000001", "Một triệu, không trăm lẻ một đồng")]
        [InlineData("2.5", "Ba đồng")]
        [InlineData("3.5", "Bốn đồng")]
        [InlineData("-25000", "Âm Hai mươi lăm ngàn đồng")]
        public void Amounts_are_read_in_words(string amount, string words)
        {
            Assert.Equal(words, decimal.Parse(amount, CultureInfo.InvariantCulture).DocTien());
        }

        [Fact]
        public void Discount_applies_only_within_its_dates()
        {
            var today = DateTime.Today;
            var on = ThucDonVM.genGiamGia(20000, 10, today.AddDays(-1), today);
            Assert.True(on.Item2);
            Assert.Equal("10% còn 18.000 từ " + today.AddDays(-1).ToString("dd/MM/yyyy") + " đến " + today.ToString("dd/MM/yyyy"), on.Item1);
            Assert.Equal(Tuple.Create("-", false), ThucDonVM.genGiamGia(20000, 10, today.AddDays(-9), today.AddDays(-1)));
            Assert.Equal(Tuple.Create("-", false), ThucDonVM.genGiamGia(20000, 0, today, today));
            Assert.Equal(Tuple.Create("-", false), ThucDonVM.genGiamGia(20000, 10, null, today));
        }

        [Fact]
        public void Cart_rows_become_lines_and_quantities_must_be_digits()
        {
            var cart = new DataTable();
            foreach (var c in new[] { "ID", "IDMon", "SoLuong", "DonGia", "ThanhTien" })
                cart.Columns.Add(c, typeof(int));
            cart.Columns.Add("TenMon", typeof(string));
            cart.Rows.Add(1, 7, 2, 25000, 50000, "Cà phê");
            var line = Assert.Single(TinhTienHelpers.getIDThucDonGioHang(cart));
            Assert.Equal(new object[] { 1, 7, 2, 25000, "Cà phê" }, new object[] { line.STT, line.IDSP, line.SL, line.GiaBan, line.TenMon });
            Assert.True(TinhTienHelpers.checkInt("12"));
            Assert.False(TinhTienHelpers.checkInt(""));
            Assert.False(TinhTienHelpers.checkInt("-1"));
            Assert.False(TinhTienHelpers.checkInt("1.000"));
        }
    }
}
