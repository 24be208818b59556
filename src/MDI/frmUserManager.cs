namespace dev_kiots.MDI
{
    public class frmUserManager : DevExpress.XtraEditors.XtraForm
    {
    }
}
