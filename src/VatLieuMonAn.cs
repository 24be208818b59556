/*
 * Links a ThucDon item through IDMon to a VatLieu through IDVatLieu, with a decimal SoLuong for
 * that pairing.
 */
namespace dev_kiots
{
    public partial class VatLieuMonAn
    {
        public int ID { get; set; }
        public int IDMon { get; set; }
        public int IDVatLieu { get; set; }
        public decimal SoLuong { get; set; }
    
        public virtual ThucDon ThucDon { get; set; }
        public virtual VatLieu VatLieu { get; set; }
    }
}
