/*
 * View models that carry data between the database entities and the forms. Most are plain property
 * bags. ThucDonVM adds two static helpers: one builds the discount text from a price, a percentage
 * and a date range, using myNum and Etxs for number and date text; the other picks an image by
 * falling back from a dish to its category to a built-in cup picture.
 */
using System;
using System.IO;
using System.Drawing;

namespace dev_kiots.Model
{
    public class ChiTietTinhTienVM
    {
        public decimal TongTienHang { get; set; }
        public decimal PTGiamGia { get; set; }
        public decimal SotienGiamGia { get; set; }
        public decimal TongTienThanhToan { get; set; }
        public decimal TienKhachDua { get; set; }
        public decimal TienThuaTraKhach { get; set; }
        public string TrangThaiDuaTien { get; set; }
    }
    /// <summary>
    /// TinhTienHelpers.getIDThucDonGioHang fills every property except thucdon, which stays null
    /// unless other code sets it.
    /// </summary>
    public class GioHangVM
    {
        public int STT { get; set; }
        public int IDSP { get; set; }
        public int SL { get; set; }
        public string TenMon { get; set; }
        public int GiaBan { get; set; }
        public ThucDonVM thucdon{get;set;}
    }
   
    public class ThongKeMonVM
    {
        public int IDThucDon { get; set; }
        public string TenMon { get; set; }
        public int SoLuongBan { get; set; }
        public string TenDanhMuc { get; set; }
        public Decimal TongTien { get; set;}
    }

    public class ThucDonVM
    {
        public int ID { get; set; }
        public int Stt { get; set; }
        public string TenMon { get; set; }
        public int IDDanhMuc { get; set; }
        public int GiaBan { get; set; }
        /// <summary>
        /// Nullable here, but genGiamGia takes a plain int, so a caller must supply a value before
        /// passing it.
        /// </summary>
        public int? PTGiamGia { get; set; }
        public DateTime? TuNgay { get; set; }
        public DateTime? DenNgay { get; set; }
        public int GiaMoi { get; set; }
        public string GiamGia { get; set; }
        public string TenDanhMuc { get; set; }
        public int ThanhTien { get; set; }
        public int SoLuongVL { get; set; }
        public bool IsDa { get; set; }
        public bool IsDuong { get; set; }
        public Image Anh { get; set; }
        /// <summary>
        /// Returns the display text and whether the discount applies today. It applies only when
        /// ptgiamgia is above zero, both dates are set and today's date lies in the inclusive
        /// range; otherwise the result is "-" and false. The price uses integer division: gia 999
        /// at 15% gives 999*15/100 = 149, so the new price is 850.
        /// </summary>
        public static Tuple<string, bool> genGiamGia(int gia, int ptgiamgia, DateTime? tu, DateTime? den)
        {
            if (ptgiamgia <= 0)
            {
                return Tuple.Create("-", false);
            }
            if (tu != null && den != null)
            {
                // Uses the local clock and compares dates only, so the discount holds for all of
                // the day den.
                var date = DateTime.Now.Date;
                if (date >= tu.Value.Date && date <= den.Value.Date)
                {
                    var giamoi = gia - (gia * ptgiamgia / 100);
                    // The new price gets vi-VN grouping and the dates dd/MM/yyyy: 25000 at 10%
                    // reads "10% còn 22.500 từ …".
                    var text = string.Format("{0}% còn {1} từ {2} đến {3}", ptgiamgia, myNum.ToMoneyCulture2(giamoi), Etxs.XuatDate(tu.Value), Etxs.XuatDate(den.Value));
                    return Tuple.Create(text, true);
                }
                else
                {
                    return Tuple.Create("-", false);
                }
            }
            else
            {
                return Tuple.Create("-", false);
            }
        }
        /// <summary>
        /// Tries the dish's own image bytes, then its category's, then the cup resource. td.DanhMuc
        /// must be non-null whenever td.Anh is null. The MemoryStream stays open because an image
        /// made by FromStream reads from its stream for its lifetime.
        /// </summary>
        public static Image LayAnhMacDinh(dev_kiots.ThucDon td)
        {
            if (td.Anh != null)
            {
                return Image.FromStream(new MemoryStream(td.Anh));
            }
            else if (td.DanhMuc.Anh != null)
            {
                return Image.FromStream(new MemoryStream(td.DanhMuc.Anh));
            }
            else
            {
                // new Bitmap builds a separate copy, so each caller gets its own object to
                // dispose.
                return new Bitmap(Properties.Resources.cup);
            }
        }
        /// <summary>
        /// Same fallback with one step fewer: the category's image bytes, else the cup resource.
        /// </summary>
        public static Image LayAnhMacDinh(dev_kiots.DanhMuc dm)
        {
            if (dm.Anh != null)
            {
                return Image.FromStream(new MemoryStream(dm.Anh));
            }   
            else
            {
                return new Bitmap(Properties.Resources.cup);
            }
        }
    }

    public class TKTheoNVVM
    {
        public int IDNV { get; set; }
        public string HoTenNhanVien { get; set; }
        public int SoMatHang { get; set; }
        public int SoPhan { get; set; }
        public decimal ThanhTien { get; set; }
        public decimal TienGiamGia { get; set; }
        public decimal TienThanhToan { get; set; }
    }
     public class TKTop10VM
    {
        public int IdMon { get; set; }
        public string TenMon { get; set; }
        public int SoLuong { get; set; }
        public int TongTien { get; set; }
    }

     /// <summary>
     /// Stored in mySessions.user. Role, EmployeeCode and FullName feed the window caption built
     /// there.
     /// </summary>
     public class UserVM
     {
         public int ID { get; set; }
         public string EmployeeCode { get; set; }
         public string Password { get; set; }
         public string Role { get; set; }
         public bool Active { get; set; }
         public DateTime DateCreated { get; set; }
         public string FullName { get; set; }
         public string Note { get; set; }
         public bool IsXoa { get; set; }
         public string StoreCode { get; set; }
         public decimal StoreTaxPercent { get; set;}
     }

     public class ThucDonVLMAVM
     {
         public int ID { get; set; }
         public string TenMon { get; set; }
         public string TenDanhMuc { get; set; }
         public int SoLuongVL { get; set; }
     }

     /// <summary>
     /// IDMon and IDVatLieu match the ThucDon and VatLieu it carries. SoPhan and SoLuongTheoPhan
     /// are filled by callers, since nothing here computes them.
     /// </summary>
     public class VatLieuMonAnVM
     {
         public int ID { get; set; }
         public int IDMon { get; set; }
         public int IDVatLieu { get; set; }
         public decimal SoLuong { get; set; }
         public VatLieu VatLieu { get; set; }
         public ThucDon ThucDon { get; set; }

         public int SoPhan { get; set; }
         public decimal SoLuongTheoPhan { get; set; }
     }
}
