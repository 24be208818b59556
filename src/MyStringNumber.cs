/*
 * Extension and static methods that turn numbers and dates into display text and back. These
 * include parsing dotted integers, money text with and without decimals, reading an amount out in
 * Vietnamese words, fixed vi-VN grouping and dd/MM/yyyy dates. ThucDonVM.genGiamGia uses myNum and
 * Etxs. No state is shared between calls.
 */
using System;
using System.Globalization;

namespace dev_kiots
{
    public static class myStringNumber
    {
        /// <summary>
        /// Strips every '.' before parsing, so "1.250.000" gives 1250000 and "-1.000" gives -1000.
        /// Empty, blank, non-numeric or out-of-range text gives 0. value must not be null, since
        /// Replace runs on it first.
        /// </summary>
        public static int GetIntegerDotDot(this string value)
        {
            string str = value.Replace(".", string.Empty);
            if (string.IsNullOrWhiteSpace(str))
                return 0;
            else
            {
                int v;
                if (int.TryParse(str, out v))
                    return v;
                else
                    return 0;
            }
        }
        /// <summary>
        /// Two decimals only when the fraction reaches 0.01 either side of zero: 12.5 gives "12.50",
        /// -12.5 gives "-12.50" and 12.004 gives "12".
        /// </summary>
        public static string ToMoneyStr(this decimal value)
        {
            // N2 and N0 follow the current thread culture, unlike ToMoneyCulture2.
            if ((int)((value % 1) * 100) != 0)
                return value.ToString("N2");
            else
                return value.ToString("N0");
        }
        /// <summary>
        /// Null gives "-". Otherwise the rule matches the non-nullable overload.
        /// </summary>
        public static string ToMoneyStr(this decimal? value)
        {
            if (value == null)
                return "-";
            if ((int)((value % 1) * 100) != 0)
                return value.Value.ToString("N2");
            else
                return value.Value.ToString("N0");
        }
        public static string ToMoneyStr(this int value)
        {
            return value.ToString("N0");
        }
        public static string ToMoneyStr(this int? value)
        {
            if (value == null)
                return "-";
            return value.Value.ToString("N0");
        }

        /// <summary>
        /// Reads an amount aloud in Vietnamese. The whole-đồng digits are reversed so that index i
        /// is the power of ten, then walked from the top. i%3 gives the place in a group of three:
        /// 2 is hundreds, 1 tens, 0 units. At a unit place i picks the group word (3 ngàn, 6 triệu,
        /// 9 tỷ).
        /// </summary>
        public static string DocTien(this decimal total)
        {
            string sign = "";
            if (total == 0)
            {
                return "Không đồng";
            }
            if (total < 0)
            {
                total = -total;
                sign = "Âm ";
            }
            try
            {
                string text = "";
                // Rounds to whole đồng, half away from zero as ToString("N0") does: 2.5 reads as three.
                total = Math.Round(total, 0, MidpointRounding.AwayFromZero);
                string[] digitWords = new[] { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
                string[] altWords = new[] { "lẻ", "mốt", "", "", "", "lăm" };
                // Indexed by i at unit places and by i%3 (mươi, trăm) elsewhere. Amounts of 19 or
                // more digits index past its end and end in the catch.
                string[] scaleWords = new[] { "", "mươi", "trăm", "ngàn", "", "", "triệu", "", "", "tỷ", "", "", "ngàn", "", "", "triệu" };
                string number = total.ToString();
                int[] digits = new int[number.Length];
                int length = digits.Length;
                for (int i = 0; i < length; i++)
                {
                    digits[length - 1 - i] = Convert.ToInt32(number.Substring(i, 1));
                }
                for (int i = length - 1; i >= 0; i--)
                {
                    if (i % 3 == 2)
                    {
                        // An all-zero group of three is skipped whole, scale word included, so
                        // 1000000 reads "Một triệu đồng".
                        if (digits[i] == 0 && digits[i - 1] == 0 && digits[i - 2] == 0)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if (i % 3 == 1)
                        {
                            if (digits[i] == 0)
                            {
                                // A zero tens digit before a nonzero unit reads "lẻ": 105 becomes
                                // "một trăm lẻ, năm", and the comma is removed later.
                                if (digits[i - 1] == 0)
                                {
                                    continue;
                                }
                                text = text + " " + altWords[digits[i]];
                                continue;
                            }
                            if (digits[i] == 1)
                            {
                                text = text + " mười";
                                continue;
                            }
                        }
                        else
                        {
                            if (i != length - 1)
                            {
                                if (digits[i] == 0)
                                {
                                    // The i+2 guard lets a two-digit top group keep its scale
                                    // word: 10000 reads "mười ngàn".
                                    if (i + 2 <= length - 1 && digits[i + 2] == 0 && digits[i + 1] == 0)
                                    {
                                        continue;
                                    }
                                    text = text + " " + (i % 3 == 0 ? scaleWords[i] : scaleWords[i % 3]);
                                    continue;
                                }
                                if (digits[i] == 1)
                                {
                                    // A unit 1 reads "một" after tens 1 or 0 (mười một, lẻ một)
                                    // and "mốt" otherwise, as in hai mươi mốt.
                                    text = text + " " + (digits[i + 1] == 1 || digits[i + 1] == 0 ? digitWords[digits[i]] : altWords[digits[i]]);
                                    text = text + " " + (i % 3 == 0 ? scaleWords[i] : scaleWords[i % 3]);
                                    continue;
                                }
                                // A unit 5 after a nonzero tens digit reads "lăm": 15 gives "Mười
                                // lăm đồng".
                                if (digits[i] == 5 && digits[i + 1] != 0)
                                {
                                    text = text + " " + altWords[digits[i]];
                                    text = text + " " + (i % 3 == 0 ? scaleWords[i] : scaleWords[i % 3]);
                                    continue;
                                }
                            }
                        }
                    }
                    // Words after the first are joined by ", ". Commas after lẻ, mươi, trăm and
                    // mười are removed before the first letter is capitalised.
                    text = text + (text == "" ? " " : ", ") + digitWords[digits[i]];
                    text = text + " " + (i % 3 == 0 ? scaleWords[i] : scaleWords[i % 3]);
                }

                // Unit places with an empty scale word leave a trailing space, so "đồng" is joined
                // without adding another.
                if (text[text.Length - 1] != ' ')
                    text += " đồng";
                else
                    text += "đồng";
                text = text.Replace("lẻ,", "lẻ").Replace("mươi,", "mươi").Replace("trăm,", "trăm").Replace("mười,", "mười");
                if (text.Length > 2)
                {
                    // The text starts with a space, so uppercasing two characters capitalises the
                    // first letter. 1500 gives " Một ngàn, năm trăm đồng", which is then trimmed.
                    text = text.Substring(0, 2).ToUpper() + text.Substring(2);
                }

                return sign + text.Trim();
            }
            catch
            {
                // Any exception, such as an over-long amount indexing past scaleWords, yields an
                // empty string.
                return "";
            }
        }

        
    }

    public static class myNum
    {
        /// <summary>
        /// Money text with vi-VN grouping, whatever the thread's culture: 21675 gives "21.675".
        /// </summary>
        public static string ToMoneyCulture2(int value)
        {
            return value.ToString("N0", CultureInfo.GetCultureInfo("vi-VN"));
        }
    }

    public static class Etxs
    {
        public static string XuatDate(DateTime date)
        {
            // The invariant culture keeps '/' as the separator. Under a culture-specific format,
            // '/' would become that culture's date separator.
            return date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }
    }
}
