namespace dev_kiots.MDI
{
    public class frmConfig : DevExpress.XtraEditors.XtraForm
    {
    }
}
