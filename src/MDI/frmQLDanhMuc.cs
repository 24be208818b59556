namespace dev_kiots.MDI
{
    public class frmQLDanhMuc : DevExpress.XtraEditors.XtraForm
    {
    }
}
