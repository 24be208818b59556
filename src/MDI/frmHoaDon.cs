namespace dev_kiots.MDI
{
    public class frmHoaDon : DevExpress.XtraEditors.XtraForm
    {
        public frmHoaDon() { Text = "frmHoaDon"; }
    }
}
