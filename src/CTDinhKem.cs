/*
 * Entity that holds an ID and the IDHoaDon key of its HoaDon.
 */
namespace dev_kiots
{
    public partial class CTDinhKem
    {
        public int ID { get; set; }
        public int IDHoaDon { get; set; }
    
        public virtual HoaDon HoaDon { get; set; }
    }
}
