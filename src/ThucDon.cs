/*
 * Holds one menu item as stored: its price, an optional discount percent with a date range, the
 * picture as raw bytes, its category, and the bill lines and ingredient rows that refer to it. The
 * constructor starts both collections empty so rows can be added before saving.
 */
namespace dev_kiots
{
    using System;
    using System.Collections.Generic;
    
    public partial class ThucDon
    {
        public ThucDon()
        {
            this.CTHoadons = new HashSet<CTHoadon>();
            this.VatLieuMonAns = new HashSet<VatLieuMonAn>();
        }
    
        public int ID { get; set; }
        public string TenMon { get; set; }
        public int IDDanhMuc { get; set; }
        public int GiaBan { get; set; }
        public Nullable<int> PTGiamGia { get; set; }
        public Nullable<System.DateTime> TuNgay { get; set; }
        public Nullable<System.DateTime> DenNgay { get; set; }
        public byte[] Anh { get; set; }
    
        public virtual DanhMuc DanhMuc { get; set; }
        public virtual ICollection<CTHoadon> CTHoadons { get; set; }
        public virtual ICollection<VatLieuMonAn> VatLieuMonAns { get; set; }
    }
}
