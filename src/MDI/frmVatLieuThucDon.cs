namespace dev_kiots.MDI
{
    public class frmVatLieuThucDon : DevExpress.XtraEditors.XtraForm
    {
    }
}
