/*
 * Entity for an NVPV row with its HoaDon invoices. The constructor starts HoaDons as an empty
 * HashSet, so a new object's collection is not null.
 */
namespace dev_kiots
{
    using System;
    using System.Collections.Generic;
    
    public partial class NVPV
    {
        public NVPV()
        {
            this.HoaDons = new HashSet<HoaDon>();
        }
    
        public int ID { get; set; }
        public string HoTen { get; set; }
        public string Ma { get; set; }
        public string GhiChu { get; set; }
        public Nullable<bool> IsXoa { get; set; }
    
        public virtual ICollection<HoaDon> HoaDons { get; set; }
    }
}
