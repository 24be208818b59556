namespace dev_kiots.MDI
{
    public class frmQLPhucVU : DevExpress.XtraEditors.XtraForm
    {
    }
}
