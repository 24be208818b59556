/*
 * Line of a HoaDon. IDMon points at a ThucDon, and frmTinhTien stores ThanhTien as SoLuong times
 * DonGia.
 */
namespace dev_kiots
{
    public partial class CTHoadon
    {
        public int ID { get; set; }
        public int IDHoaDon { get; set; }
        public int IDMon { get; set; }
        public int SoLuong { get; set; }
        public int DonGia { get; set; }
        public int ThanhTien { get; set; }
    
        public virtual HoaDon HoaDon { get; set; }
        public virtual ThucDon ThucDon { get; set; }
    }
}
