namespace dev_kiots.MDI
{
    public class frmQLBan : DevExpress.XtraEditors.XtraForm
    {
    }
}
