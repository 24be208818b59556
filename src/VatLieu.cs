/*
 * Entity for one material, tied to a DanhMucVL category through IDDanhMucVL and linked to its
 * NhapXuat records and VatLieuMonAn rows; the constructor starts both collections empty.
 */
namespace dev_kiots
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class VatLieu
    {
        public VatLieu()
        {
            this.NhapXuats = new HashSet<NhapXuat>();
            this.VatLieuMonAns = new HashSet<VatLieuMonAn>();
        }
    
        public int ID { get; set; }
        public string TenVatLieu { get; set; }
        public int IDDanhMucVL { get; set; }
        public string DonViKL { get; set; }
        /// <summary>
        /// Nhap and Xuat are nullable decimals, so either may hold no value.
        /// </summary>
        public Nullable<decimal> Nhap { get; set; }
        public Nullable<decimal> Xuat { get; set; }
    
        public virtual DanhMucVL DanhMucVL { get; set; }
        public virtual ICollection<NhapXuat> NhapXuats { get; set; }
        public virtual ICollection<VatLieuMonAn> VatLieuMonAns { get; set; }
    }
}
