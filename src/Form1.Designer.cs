namespace dev_kiots
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.popupMenuUser = new DevExpress.XtraBars.PopupMenu();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.status_user = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_user_changepassword = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_user_logout = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_user_exit = new DevExpress.XtraBars.BarButtonItem();
            this.btnDangXuat = new DevExpress.XtraBars.BarButtonItem();
            this.menu_thoat = new DevExpress.XtraBars.BarButtonItem();
            this.btn_doimatkhau = new DevExpress.XtraBars.BarButtonItem();
            this.menu_tinhtien = new DevExpress.XtraBars.BarButtonItem();
            this.menu_hoadon = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu();
            this.menu_thucdon = new DevExpress.XtraBars.BarButtonItem();
            this.menu_ban = new DevExpress.XtraBars.BarButtonItem();
            this.menu_danhmuc = new DevExpress.XtraBars.BarButtonItem();
            this.menu_qlnhanvien = new DevExpress.XtraBars.BarButtonItem();
            this.menu_cauhinh = new DevExpress.XtraBars.BarButtonItem();
            this.menu_thongkesoluongmon = new DevExpress.XtraBars.BarButtonItem();
            this.menu_tk = new DevExpress.XtraBars.BarButtonItem();
            this.menu_VLTD = new DevExpress.XtraBars.BarButtonItem();
            this.menu_dangxuat = new DevExpress.XtraBars.BarButtonItem();
            this.menu_logout = new DevExpress.XtraBars.BarButtonItem();
            this.menu_taikhoan = new DevExpress.XtraBars.BarButtonItem();
            this.menu_phucvu = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonMiniToolbar1 = new DevExpress.XtraBars.Ribbon.RibbonMiniToolbar();
            this.tab_1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rpg_HoaDon = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpg_quanly = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rpg_hethong = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.xtraTabbedMdiManager1 = new DevExpress.XtraTabbedMdi.XtraTabbedMdiManager();
            this.backstageViewClientControl1 = new DevExpress.XtraBars.Ribbon.BackstageViewClientControl();
            this.backstageViewTabItem1 = new DevExpress.XtraBars.Ribbon.BackstageViewTabItem();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // popupMenuUser
            // 
            this.popupMenuUser.Name = "popupMenuUser";
            this.popupMenuUser.Ribbon = this.ribbonControl1;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowDrop = true;
            this.ribbonControl1.AutoSaveLayoutToXmlPath = "myRibbon.xml";
            resources.ApplyResources(this.ribbonControl1, "ribbonControl1");
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.status_user,
            this.barButtonItem_user_changepassword,
            this.barButtonItem_user_logout,
            this.barButtonItem_user_exit,
            this.btnDangXuat,
            this.menu_thoat,
            this.btn_doimatkhau,
            this.menu_tinhtien,
            this.menu_hoadon,
            this.menu_thucdon,
            this.menu_ban,
            this.menu_danhmuc,
            this.menu_qlnhanvien,
            this.menu_cauhinh,
            this.menu_thongkesoluongmon,
            this.menu_tk,
            this.menu_VLTD,
            this.menu_dangxuat,
            this.menu_logout,
            this.menu_taikhoan,
            this.menu_phucvu});
            this.ribbonControl1.MaxItemId = 14;
            this.ribbonControl1.MiniToolbars.Add(this.ribbonMiniToolbar1);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.tab_1});
            this.ribbonControl1.SetPopupContextMenu(this.ribbonControl1, this.popupMenuUser);
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.OfficeUniversal;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            // 
            // status_user
            // 
            this.status_user.ActAsDropDown = true;
            this.status_user.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.status_user, "status_user");
            this.status_user.DropDownControl = this.popupMenuUser;
            this.status_user.Glyph = global::dev_kiots.Properties.Resources.user32x;
            this.status_user.Id = 1;
            this.status_user.Name = "status_user";
            // 
            // barButtonItem_user_changepassword
            // 
            resources.ApplyResources(this.barButtonItem_user_changepassword, "barButtonItem_user_changepassword");
            this.barButtonItem_user_changepassword.Glyph = global::dev_kiots.Properties.Resources.password;
            this.barButtonItem_user_changepassword.Id = 2;
            this.barButtonItem_user_changepassword.Name = "barButtonItem_user_changepassword";
            this.barButtonItem_user_changepassword.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_user_changepassword_ItemClick);
            // 
            // barButtonItem_user_logout
            // 
            resources.ApplyResources(this.barButtonItem_user_logout, "barButtonItem_user_logout");
            this.barButtonItem_user_logout.Glyph = global::dev_kiots.Properties.Resources.logout;
            this.barButtonItem_user_logout.Id = 3;
            this.barButtonItem_user_logout.Name = "barButtonItem_user_logout";
            this.barButtonItem_user_logout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_user_logout_ItemClick);
            // 
            // barButtonItem_user_exit
            // 
            resources.ApplyResources(this.barButtonItem_user_exit, "barButtonItem_user_exit");
            this.barButtonItem_user_exit.Glyph = global::dev_kiots.Properties.Resources.exit1;
            this.barButtonItem_user_exit.Id = 4;
            this.barButtonItem_user_exit.Name = "barButtonItem_user_exit";
            this.barButtonItem_user_exit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_user_exit_ItemClick);
            // 
            // btnDangXuat
            // 
            resources.ApplyResources(this.btnDangXuat, "btnDangXuat");
            this.btnDangXuat.Glyph = global::dev_kiots.Properties.Resources.logout;
            this.btnDangXuat.Id = 26;
            this.btnDangXuat.Name = "btnDangXuat";
            this.btnDangXuat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_user_logout_ItemClick);
            // 
            // menu_thoat
            // 
            resources.ApplyResources(this.menu_thoat, "menu_thoat");
            this.menu_thoat.Glyph = global::dev_kiots.Properties.Resources.exit;
            this.menu_thoat.Id = 27;
            this.menu_thoat.Name = "menu_thoat";
            this.menu_thoat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_user_exit_ItemClick);
            // 
            // btn_doimatkhau
            // 
            resources.ApplyResources(this.btn_doimatkhau, "btn_doimatkhau");
            this.btn_doimatkhau.Glyph = global::dev_kiots.Properties.Resources.password;
            this.btn_doimatkhau.Id = 28;
            this.btn_doimatkhau.Name = "btn_doimatkhau";
            this.btn_doimatkhau.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem_user_changepassword_ItemClick);
            // 
            // menu_tinhtien
            // 
            resources.ApplyResources(this.menu_tinhtien, "menu_tinhtien");
            this.menu_tinhtien.Id = 29;
            this.menu_tinhtien.Name = "menu_tinhtien";
            this.menu_tinhtien.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_tinhtien_ItemClick_1);
            // 
            // menu_hoadon
            // 
            this.menu_hoadon.ActAsDropDown = true;
            this.menu_hoadon.AllowDrawArrow = false;
            this.menu_hoadon.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            resources.ApplyResources(this.menu_hoadon, "menu_hoadon");
            this.menu_hoadon.DropDownControl = this.popupMenu2;
            this.menu_hoadon.Id = 30;
            this.menu_hoadon.Name = "menu_hoadon";
            this.menu_hoadon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_hoadon_ItemClick_1);
            // 
            // popupMenu2
            // 
            this.popupMenu2.Name = "popupMenu2";
            this.popupMenu2.Ribbon = this.ribbonControl1;
            // 
            // menu_thucdon
            // 
            resources.ApplyResources(this.menu_thucdon, "menu_thucdon");
            this.menu_thucdon.Id = 31;
            this.menu_thucdon.Name = "menu_thucdon";
            this.menu_thucdon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_thucdon_ItemClick_1);
            // 
            // menu_ban
            // 
            resources.ApplyResources(this.menu_ban, "menu_ban");
            this.menu_ban.Id = 32;
            this.menu_ban.Name = "menu_ban";
            this.menu_ban.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_ban_ItemClick);
            // 
            // menu_danhmuc
            // 
            resources.ApplyResources(this.menu_danhmuc, "menu_danhmuc");
            this.menu_danhmuc.Id = 33;
            this.menu_danhmuc.Name = "menu_danhmuc";
            this.menu_danhmuc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_danhmuc_ItemClick_1);
            // 
            // menu_qlnhanvien
            // 
            resources.ApplyResources(this.menu_qlnhanvien, "menu_qlnhanvien");
            this.menu_qlnhanvien.Id = 35;
            this.menu_qlnhanvien.Name = "menu_qlnhanvien";
            this.menu_qlnhanvien.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_qlnhanvien_ItemClick);
            // 
            // menu_cauhinh
            // 
            resources.ApplyResources(this.menu_cauhinh, "menu_cauhinh");
            this.menu_cauhinh.Id = 36;
            this.menu_cauhinh.Name = "menu_cauhinh";
            this.menu_cauhinh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_cauhinh_ItemClick);
            // 
            // menu_thongkesoluongmon
            // 
            this.menu_thongkesoluongmon.Id = 5;
            this.menu_thongkesoluongmon.Name = "menu_thongkesoluongmon";
            // 
            // menu_tk
            // 
            resources.ApplyResources(this.menu_tk, "menu_tk");
            this.menu_tk.Id = 7;
            this.menu_tk.Name = "menu_tk";
            this.menu_tk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_tktheonv_ItemClick);
            // 
            // menu_VLTD
            // 
            resources.ApplyResources(this.menu_VLTD, "menu_VLTD");
            this.menu_VLTD.Id = 8;
            this.menu_VLTD.Name = "menu_VLTD";
            this.menu_VLTD.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_VLTD_ItemClick);
            // 
            // menu_dangxuat
            // 
            resources.ApplyResources(this.menu_dangxuat, "menu_dangxuat");
            this.menu_dangxuat.Glyph = global::dev_kiots.Properties.Resources.logout;
            this.menu_dangxuat.Id = 9;
            this.menu_dangxuat.Name = "menu_dangxuat";
            this.menu_dangxuat.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_dangxuat_ItemClick);
            // 
            // menu_logout
            // 
            resources.ApplyResources(this.menu_logout, "menu_logout");
            this.menu_logout.Glyph = global::dev_kiots.Properties.Resources.exit;
            this.menu_logout.Id = 10;
            this.menu_logout.Name = "menu_logout";
            this.menu_logout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_logout_ItemClick);
            // 
            // menu_taikhoan
            // 
            resources.ApplyResources(this.menu_taikhoan, "menu_taikhoan");
            this.menu_taikhoan.Glyph = global::dev_kiots.Properties.Resources.user32;
            this.menu_taikhoan.Id = 12;
            this.menu_taikhoan.Name = "menu_taikhoan";
            this.menu_taikhoan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_taikhoan_ItemClick);
            // 
            // menu_phucvu
            // 
            resources.ApplyResources(this.menu_phucvu, "menu_phucvu");
            this.menu_phucvu.Id = 13;
            this.menu_phucvu.Name = "menu_phucvu";
            this.menu_phucvu.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menu_phucvu_ItemClick);
            // 
            // tab_1
            // 
            this.tab_1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpg_HoaDon,
            this.rpg_quanly,
            this.rpg_hethong,
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.tab_1.KeyTip = "M";
            this.tab_1.Name = "tab_1";
            resources.ApplyResources(this.tab_1, "tab_1");
            // 
            // rpg_HoaDon
            // 
            this.rpg_HoaDon.ItemLinks.Add(this.menu_tinhtien);
            this.rpg_HoaDon.ItemLinks.Add(this.menu_hoadon);
            this.rpg_HoaDon.Name = "rpg_HoaDon";
            resources.ApplyResources(this.rpg_HoaDon, "rpg_HoaDon");
            // 
            // rpg_quanly
            // 
            this.rpg_quanly.ItemLinks.Add(this.menu_thucdon);
            this.rpg_quanly.ItemLinks.Add(this.menu_ban);
            this.rpg_quanly.ItemLinks.Add(this.menu_danhmuc);
            this.rpg_quanly.ItemLinks.Add(this.menu_VLTD);
            this.rpg_quanly.Name = "rpg_quanly";
            resources.ApplyResources(this.rpg_quanly, "rpg_quanly");
            // 
            // rpg_hethong
            // 
            this.rpg_hethong.ItemLinks.Add(this.menu_qlnhanvien);
            this.rpg_hethong.ItemLinks.Add(this.menu_phucvu);
            this.rpg_hethong.ItemLinks.Add(this.menu_cauhinh);
            this.rpg_hethong.Name = "rpg_hethong";
            resources.ApplyResources(this.rpg_hethong, "rpg_hethong");
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.menu_tk);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.menu_taikhoan);
            this.ribbonPageGroup2.ItemLinks.Add(this.menu_dangxuat);
            this.ribbonPageGroup2.ItemLinks.Add(this.menu_logout);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            resources.ApplyResources(this.ribbonPageGroup2, "ribbonPageGroup2");
            // 
            // xtraTabbedMdiManager1
            // 
            this.xtraTabbedMdiManager1.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("xtraTabbedMdiManager1.AppearancePage.Header.Font")));
            this.xtraTabbedMdiManager1.AppearancePage.Header.Options.UseFont = true;
            this.xtraTabbedMdiManager1.AppearancePage.HeaderActive.Font = ((System.Drawing.Font)(resources.GetObject("xtraTabbedMdiManager1.AppearancePage.HeaderActive.Font")));
            this.xtraTabbedMdiManager1.AppearancePage.HeaderActive.ForeColor = ((System.Drawing.Color)(resources.GetObject("xtraTabbedMdiManager1.AppearancePage.HeaderActive.ForeColor")));
            this.xtraTabbedMdiManager1.AppearancePage.HeaderActive.Options.UseFont = true;
            this.xtraTabbedMdiManager1.AppearancePage.HeaderActive.Options.UseForeColor = true;
            this.xtraTabbedMdiManager1.ClosePageButtonShowMode = DevExpress.XtraTab.ClosePageButtonShowMode.InActiveTabPageAndTabControlHeader;
            this.xtraTabbedMdiManager1.MdiParent = this;
            this.xtraTabbedMdiManager1.ShowFloatingDropHint = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabbedMdiManager1.UseDocumentSelector = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabbedMdiManager1.UseFormIconAsPageImage = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabbedMdiManager1.SelectedPageChanged += new System.EventHandler(this.xtraTabbedMdiManager1_SelectedPageChanged);
            // 
            // backstageViewClientControl1
            // 
            resources.ApplyResources(this.backstageViewClientControl1, "backstageViewClientControl1");
            this.backstageViewClientControl1.Name = "backstageViewClientControl1";
            // 
            // backstageViewTabItem1
            // 
            this.backstageViewTabItem1.ContentControl = this.backstageViewClientControl1;
            this.backstageViewTabItem1.Name = "backstageViewTabItem1";
            this.backstageViewTabItem1.Selected = false;
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            resources.ApplyResources(this.ribbonPageGroup5, "ribbonPageGroup5");
            // 
            // popupMenu1
            // 
            this.popupMenu1.Name = "popupMenu1";
            this.popupMenu1.Ribbon = this.ribbonControl1;
            // 
            // Form1
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ribbonControl1);
            this.IsMdiContainer = true;
            this.Name = "Form1";
            this.Ribbon = this.ribbonControl1;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabbedMdiManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraTabbedMdi.XtraTabbedMdiManager xtraTabbedMdiManager1;
        private DevExpress.XtraBars.Ribbon.BackstageViewClientControl backstageViewClientControl1;
        private DevExpress.XtraBars.Ribbon.BackstageViewTabItem backstageViewTabItem1;
        private DevExpress.XtraBars.PopupMenu popupMenuUser;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem status_user;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_user_changepassword;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_user_logout;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_user_exit;
        private DevExpress.XtraBars.Ribbon.RibbonPage tab_1;
        private DevExpress.XtraBars.Ribbon.RibbonMiniToolbar ribbonMiniToolbar1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.BarButtonItem btnDangXuat;
        private DevExpress.XtraBars.BarButtonItem menu_thoat;
        private DevExpress.XtraBars.BarButtonItem btn_doimatkhau;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpg_HoaDon;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpg_quanly;
        private DevExpress.XtraBars.BarButtonItem menu_tinhtien;
        private DevExpress.XtraBars.BarButtonItem menu_hoadon;
        private DevExpress.XtraBars.BarButtonItem menu_thucdon;
        private DevExpress.XtraBars.BarButtonItem menu_ban;
        private DevExpress.XtraBars.BarButtonItem menu_danhmuc;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpg_hethong;
        private DevExpress.XtraBars.BarButtonItem menu_qlnhanvien;
        private DevExpress.XtraBars.BarButtonItem menu_cauhinh;
        private DevExpress.XtraBars.BarButtonItem menu_thongkesoluongmon;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem menu_tk;
        private DevExpress.XtraBars.BarButtonItem menu_VLTD;
        private DevExpress.XtraBars.BarButtonItem menu_dangxuat;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem menu_logout;
        private DevExpress.XtraBars.BarButtonItem menu_taikhoan;
        private DevExpress.XtraBars.BarButtonItem menu_phucvu;
        private DevExpress.XtraBars.PopupMenu popupMenu2;
    }
}
