namespace dev_kiots.MDI
{
    public class frmThongKe : DevExpress.XtraEditors.XtraForm
    {
    }
}
