namespace dev_kiots.MDI
{
    public class frmQLThucDon : DevExpress.XtraEditors.XtraForm
    {
    }
}
