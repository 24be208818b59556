/*
 * Checks the money helpers, the reading of amounts in Vietnamese words, and the discount and
 * quantity rules, all under the vi-VN culture.
 */
using System;
using System.Globalization;
using System.Threading;
using dev_kiots.MDI;
using dev_kiots.Model;
using Xunit;

namespace dev_kiots.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test runs with dots as group
        /// separators and commas as decimal marks, which the expected strings rely on.
        /// </summary>
        public RuleTests()
        {
            // The culture that Form1 sets once someone is logged in.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
        }

        [Fact]
        public void Money_text_is_read_and_written()
        {
            // Blank text or text that is not a whole number reads as 0 rather than throwing.
            Assert.Equal(1250000, "1.250.000".GetIntegerDotDot());
            Assert.Equal(0, " ".GetIntegerDotDot());
            Assert.Equal(0, "12a".GetIntegerDotDot());
            Assert.Equal("12,50", 12.5m.ToMoneyStr());
            Assert.Equal("-12,50", (-12.5m).ToMoneyStr());
            Assert.Equal("-12,50", ((decimal?)-12.5m).ToMoneyStr());
            // A fraction that vanishes at two decimals is dropped, so 12.004 prints as "12"; a
            // null amount prints as a dash.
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
        [InlineData("-25000", "Âm Hai mươi lăm ngàn đồng")]
        public void Amounts_are_read_in_words(string amount, string words)
        {
            // Invariant parsing keeps "2.5" as two and a half, where vi-VN would take the dot as a
            // group separator; 2.5 is then read as three.
            Assert.Equal(words, decimal.Parse(amount, CultureInfo.InvariantCulture).DocTien());
        }

        [Fact]
        public void Discount_needs_a_percent_and_both_dates_and_quantities_must_be_digits()
        {
            // A zero percent or a missing start date gives a dash with false.
            Assert.Equal(Tuple.Create("-", false), ThucDonVM.genGiamGia(20000, 0, DateTime.Today, DateTime.Today));
            Assert.Equal(Tuple.Create("-", false), ThucDonVM.genGiamGia(20000, 10, null, DateTime.Today));
            // Only plain digit strings pass; empty text, a sign or a separator fails.
            Assert.True(TinhTienHelpers.checkInt("12"));
            Assert.False(TinhTienHelpers.checkInt(""));
            Assert.False(TinhTienHelpers.checkInt("-1"));
            Assert.False(TinhTienHelpers.checkInt("1.000"));
        }
    }
}
