namespace dev_kiots.MDI
{
    public class frmTinhTien : DevExpress.XtraEditors.XtraForm
    {
        public frmTinhTien() { Text = "frmTinhTien"; }
    }
}
