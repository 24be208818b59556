/*
 * Holds one HoaDon record: integer money amounts, a date, required IDBan and IDUser keys, optional
 * MaHD and IDNVPV, and navigation properties to Ban, User, NVPV and two child collections.
 */
namespace dev_kiots
{
    using System;
    using System.Collections.Generic;
    
    public partial class HoaDon
    {
        public HoaDon()
        {
            // Both collections start empty rather than null, so callers can add CTDinhKem and
            // CTHoadon rows to a new HoaDon without a null check.
            this.CTDinhKems = new HashSet<CTDinhKem>();
            this.CTHoadons = new HashSet<CTHoadon>();
        }
    
        public int ID { get; set; }
        public Nullable<int> MaHD { get; set; }
        public int IDBan { get; set; }
        public int TongTien { get; set; }
        public int PTGiamGia { get; set; }
        public int TienThanhToan { get; set; }
        public int TienKhachDua { get; set; }
        public int TienTraLai { get; set; }
        public System.DateTime Ngay { get; set; }
        public int IDUser { get; set; }
        public Nullable<int> IDNVPV { get; set; }
        public string GhiChu { get; set; }
        public int TongTienGiamTheoPTHoaDon { get; set; }
    
        public virtual Ban Ban { get; set; }
        public virtual ICollection<CTDinhKem> CTDinhKems { get; set; }
        public virtual ICollection<CTHoadon> CTHoadons { get; set; }
        public virtual NVPV NVPV { get; set; }
        public virtual User User { get; set; }
    }
}
