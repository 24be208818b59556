/*
 * Groups VatLieu entities under a TenDanhMucVL. frmVatLieuThucDon creates one by name when no
 * existing one matches.
 */
namespace dev_kiots
{
    using System;
    using System.Collections.Generic;
    
    public partial class DanhMucVL
    {
        public DanhMucVL()
        {
            this.VatLieux = new HashSet<VatLieu>();
        }
    
        public int ID { get; set; }
        public string TenDanhMucVL { get; set; }
    
        public virtual ICollection<VatLieu> VatLieux { get; set; }
    }
}
