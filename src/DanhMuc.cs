/*
 * DanhMuc entity with TenDanhMuc, image bytes in Anh and its ThucDons. The constructor starts that
 * collection empty so items can be added at once.
 */
namespace dev_kiots
{
    using System;
    using System.Collections.Generic;
    
    public partial class DanhMuc
    {
        public DanhMuc()
        {
            this.ThucDons = new HashSet<ThucDon>();
        }
    
        public int ID { get; set; }
        public string TenDanhMuc { get; set; }
        public byte[] Anh { get; set; }
    
        public virtual ICollection<ThucDon> ThucDons { get; set; }
    }
}
