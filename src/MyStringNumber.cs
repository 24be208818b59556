using System;
using System.Globalization;

namespace dev_kiots
{
    public static class myStringNumber
    {
        /// <summary>
        /// Drops "." group separators and parses, so "1.250.000" gives 1250000. Blank, non-numeric
        /// or out-of-range text gives 0. A null value throws.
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
            if ((int)((value % 1) * 100) != 0)
                return value.ToString("N2");
            else
                return value.ToString("N0");
        }
        /// <summary>
        /// Null prints as "-".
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
        /// Writes the amount in Vietnamese words, with "Âm " before negatives. Any exception yields
        /// "".
        /// </summary>
        public static string DocTien(this decimal total)
        {
            string str = "";
            if (total == 0)
            {
                return "Không đồng";
            }
            if (total < 0)
            {
                total = -total;
                str = "Âm ";
            }
            try
            {
                string str2 = "";
                // Rounds to whole đồng, half away from zero as ToString("N0") does: 2.5 reads as three.
                total = Math.Round(total, 0, MidpointRounding.AwayFromZero);
                string[] strArray = new[] { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
                string[] strArray2 = new[] { "lẻ", "mốt", "", "", "", "lăm" };
                // Scale word by digit position: thousand at 3, million at 6, billion at 9, then
                // thousand and million again at 12 and 15. A 17th digit indexes past the end and
                // gives "".
                string[] strArray3 = new[] { "", "mươi", "trăm", "ngàn", "", "", "triệu", "", "", "tỷ", "", "", "ngàn", "", "", "triệu" };
                string strSo = total.ToString();
                int[] iArray = new int[strSo.Length];
                int length = iArray.Length;
                for (int i = 0; i < length; i++)
                {
                    // Stored reversed, so index i is the 10^i place.
                    iArray[length - 1 - i] = Convert.ToInt32(strSo.Substring(i, 1));
                }
                for (int i = length - 1; i >= 0; i--)
                {
                    // Hundreds place: a group of three zeros is skipped, its scale word included.
                    if ((i % 3) == 2)
                    {
                        if ((((iArray[i] == 0) && (iArray[i - 1] == 0)) && (iArray[i - 2] == 0)))
                        {
                            continue;
                        }
                    }
                    else
                    {
                        if ((i % 3) == 1)
                        {
                            // Zero tens before non-zero units reads "lẻ", so 105 is "một trăm lẻ
                            // năm".
                            if (iArray[i] == 0)
                            {
                                if (iArray[i - 1] == 0)
                                {
                                    continue;
                                }
                                str2 = str2 + " " + strArray2[iArray[i]];
                                continue;
                            }
                            // One ten reads "mười", not "một mươi".
                            if (iArray[i] == 1)
                            {
                                str2 = str2 + " mười";
                                continue;
                            }
                        }
                        else
                        {
                            // Units place of each group except the leading digit.
                            if (i != (length - 1))
                            {
                                if (iArray[i] == 0)
                                {
                                    // Zero units with zero tens and hundreds drops the scale word,
                                    // so 1000000 has no "ngàn".
                                    if (((i + 2) <= (length - 1)) && (iArray[i + 2] == 0) && (iArray[i + 1] == 0))
                                    {
                                        continue;
                                    }
                                    str2 = str2 + " " + (((i % 3) == 0) ? strArray3[i] : strArray3[i % 3]);
                                    continue;
                                }
                                if (iArray[i] == 1)
                                {
                                    // A unit 1 after tens of 2 or more reads "mốt" (21, "hai mươi
                                    // mốt"). After 0 or 1 tens it reads "một".
                                    str2 = str2 + " " + (((iArray[i + 1] == 1) || (iArray[i + 1] == 0)) ? strArray[iArray[i]]  : strArray2[iArray[i]]);
                                    str2 = str2 + " " + (((i % 3) == 0) ? strArray3[i] : strArray3[i % 3]);
                                    continue;
                                }
                                // A unit 5 after non-zero tens reads "lăm" (15, "mười lăm").
                                if (((iArray[i] == 5) && (iArray[i + 1] != 0)))
                                {
                                    str2 = str2 + " " + strArray2[iArray[i]];
                                    str2 = str2 + " " + (((i % 3) == 0) ? strArray3[i] : strArray3[i % 3]);
                                    continue;
                                }
                            }
                        }
                    }
                    // Words after the first are joined by ", ". Commas after lẻ, mươi, trăm and
                    // mười are removed before the first letter is capitalised.
                    str2 = str2 + ((str2 == "") ? " " : ", ") + strArray[iArray[i]];
                    str2 = str2 + " " + (((i % 3) == 0) ? strArray3[i] : strArray3[i % 3]);
                }

                // An empty scale word leaves a trailing space, so no extra space goes before
                // "đồng".
                if (str2[str2.Length - 1] != ' ')
                    str2 += " đồng";
                else
                    str2 += "đồng";
                str2 = str2.Replace("lẻ,", "lẻ").Replace("mươi,", "mươi").Replace("trăm,", "trăm").Replace("mười,", "mười");
                // The text starts with a space, so upper-casing two characters capitalises the
                // first letter.
                if (str2.Length > 2)
                {
                    string strTmp = str2.Substring(0, 2);
                    strTmp = strTmp.ToUpper();
                    str2 = str2.Substring(2);
                    str2 = strTmp + str2;
                }

                return str + str2.Trim();
            }
            catch
            {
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
            return date.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
        }
    }
}
