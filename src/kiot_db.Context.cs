/*
 * Entity Framework 6 context exposing one DbSet per table. It takes its connection and model from
 * the "kiot_dbEntities" connection string in the application config. The virtual navigation
 * properties on entities such as NVPV and NhapXuat can then be lazily loaded through this context.
 */
namespace dev_kiots
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class kiot_dbEntities : DbContext
    {
        public kiot_dbEntities()
            : base("name=kiot_dbEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Code-first model building is refused, so the connection string must carry the model
            // metadata; otherwise this exception is thrown.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<Ban> Bans { get; set; }
        public virtual DbSet<Code> Codes { get; set; }
        public virtual DbSet<Config> Configs { get; set; }
        public virtual DbSet<CTDinhKem> CTDinhKems { get; set; }
        public virtual DbSet<CTHoadon> CTHoadons { get; set; }
        public virtual DbSet<DanhMuc> DanhMucs { get; set; }
        public virtual DbSet<DanhMucVL> DanhMucVLs { get; set; }
        public virtual DbSet<HoaDon> HoaDons { get; set; }
        public virtual DbSet<NVPV> NVPVs { get; set; }
        public virtual DbSet<NhapXuat> NhapXuats { get; set; }
        public virtual DbSet<ThucDon> ThucDons { get; set; }
        public virtual DbSet<User> Users { get; set; }
        public virtual DbSet<VatLieu> VatLieux { get; set; }
        public virtual DbSet<VatLieuMonAn> VatLieuMonAns { get; set; }
        public virtual DbSet<Da> Das { get; set; }
        public virtual DbSet<Duong> Duongs { get; set; }
    }
}
