/*
 * Ban entity with ID and TenBan. The constructor starts HoaDons as an empty set, so invoices can
 * be added without a null check.
 */
namespace dev_kiots
{
    using System;
    using System.Collections.Generic;
    
    public partial class Ban
    {
        public Ban()
        {
            this.HoaDons = new HashSet<HoaDon>();
        }
    
        public int ID { get; set; }
        public string TenBan { get; set; }
    
        public virtual ICollection<HoaDon> HoaDons { get; set; }
    }
}
