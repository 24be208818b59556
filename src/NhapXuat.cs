/*
 * Entity for a NhapXuat row, tied to one VatLieu through IDVatLieu and the virtual VatLieu
 * navigation property.
 */
namespace dev_kiots
{
    using System;
    
    public partial class NhapXuat
    {
        public int ID { get; set; }
        public int IDVatLieu { get; set; }
        public decimal Nhap { get; set; }
        public decimal Xuat { get; set; }
        public System.DateTime Ngay { get; set; }
        public decimal TongNhapBD { get; set; }
        public decimal TongXuatBD { get; set; }
    
        public virtual VatLieu VatLieu { get; set; }
    }
}
