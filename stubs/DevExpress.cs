// Stand-in for the DevExpress WinForms library, which no registry serves: only the members that
// dev_kiots calls, on plain WinForms. The ribbon shows its first page, its groups and buttons; the
// tabbed MDI manager shows each MDI child as a tab, with a close button for the active one.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Here XtraForm is a bare Form, whereas the DevExpress class also applies the application's
    /// skin to the form.
    /// </summary>
    public class XtraForm : Form { }
}

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle { DropDown }

    public class ItemClickEventArgs : EventArgs { }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarManager
    {
        public bool UseF10KeyForMenu { get; set; }
    }

    public class BarItem
    {
        internal readonly List<Button> Buttons = new List<Button>();
        string caption;
        Image glyph;
        bool enabled = true;

        public int Id { get; set; }
        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value; Refresh(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; Refresh(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            if (enabled && ItemClick != null)
                ItemClick(this, new ItemClickEventArgs());
        }

        internal void Refresh()
        {
            foreach (var b in Buttons)
            {
                b.Text = caption;
                b.Image = glyph;
                b.Enabled = enabled;
            }
        }
    }

    public class BarButtonItem : BarItem
    {
        /// <summary>
        /// ActAsDropDown, ButtonStyle and DropDownControl are only stored here, so clicking such a
        /// button just raises ItemClick. In DevExpress, a button acting as a drop-down opens its
        /// PopupMenu instead.
        /// </summary>
        public bool ActAsDropDown { get; set; }
        public bool AllowDrawArrow { get; set; }
        public BarButtonStyle ButtonStyle { get; set; }
        public PopupMenu DropDownControl { get; set; }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public Ribbon.RibbonControl Ribbon { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { OfficeUniversal }

    public class RibbonMiniToolbar { }

    public class BackstageViewClientControl : Control { }

    public class BackstageViewTabItem
    {
        public string Name { get; set; }
        public bool Selected { get; set; }
        public Control ContentControl { get; set; }
    }

    public class RibbonPageGroup
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public List<BarItem> ItemLinks { get; } = new List<BarItem>();
    }

    public class RibbonPage
    {
        internal Label Header;
        string text;
        public string Name { get; set; }
        public string KeyTip { get; set; }
        public string Text { get { return text; } set { text = value; if (Header != null) Header.Text = value; } }
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
    }

    public class RibbonForm : XtraEditors.XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public Utils.DefaultBoolean AllowFormGlass { get; set; }
    }

    public class RibbonControl : Control, ISupportInitialize
    {
        readonly FlowLayoutPanel body = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
        bool minimized;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 122;
        }

        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public List<RibbonMiniToolbar> MiniToolbars { get; } = new List<RibbonMiniToolbar>();
        public BarManager Manager { get; } = new BarManager();
        public int MaxItemId { get; set; }
        public string AutoSaveLayoutToXmlPath { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public Utils.DefaultBoolean ShowExpandCollapseButton { get; set; }

        /// <summary>A collapsed ribbon shows only its page header; a click on it toggles.</summary>
        public bool Minimized
        {
            get { return minimized; }
            set { minimized = value; body.Visible = !value; Height = value ? 26 : 122; }
        }

        /// <summary>
        /// Does nothing in this stub, so the control gets no right-click menu; DevExpress makes the
        /// given PopupMenu that control's context menu.
        /// </summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu) { }
        public void BeginInit() { }

        public void EndInit()
        {
            Controls.Clear();
            Controls.Add(body);
            foreach (var page in Pages.Take(1))
            {
                page.Header = new Label { Dock = DockStyle.Top, Height = 26, Text = page.Text, Font = new Font(Font, FontStyle.Bold) };
                page.Header.Click += (s, e) => Minimized = !Minimized;
                Controls.Add(page.Header);
                foreach (var group in page.Groups)
                {
                    var box = new GroupBox { Text = group.Text, Size = new Size(group.ItemLinks.Count * 76 + 12, 90) };
                    var row = new FlowLayoutPanel { Location = new Point(3, 16), AutoSize = true, WrapContents = false };
                    foreach (var item in group.ItemLinks)
                    {
                        var button = new Button { Size = new Size(70, 60), TextImageRelation = TextImageRelation.ImageAboveText };
                        button.Click += (s, e) => item.PerformClick();
                        item.Buttons.Add(button);
                        item.Refresh();
                        row.Controls.Add(button);
                    }
                    box.Controls.Add(row);
                    body.Controls.Add(box);
                }
            }
        }
    }
}

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode { Default, InActiveTabPageAndTabControlHeader }

    public class PageAppearance
    {
        public Utils.AppearanceObject Header { get; } = new Utils.AppearanceObject();
        public Utils.AppearanceObject HeaderActive { get; } = new Utils.AppearanceObject();
    }
}

namespace DevExpress.XtraTabbedMdi
{
    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        readonly Panel strip = new Panel { Dock = DockStyle.Top, Height = 26 };
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        readonly Button close = new Button { Name = "btnClosePage", Text = "×", Dock = DockStyle.Right, Width = 26, Visible = false };
        XtraTab.ClosePageButtonShowMode closeMode;
        Form mdiParent;

        /// <summary>The tab strip, with a button in its header that closes the active screen.</summary>
        public XtraTabbedMdiManager()
        {
            strip.Controls.Add(tabs);
            strip.Controls.Add(close);
            close.Click += (s, e) => mdiParent.ActiveMdiChild?.Close();
            tabs.SelectedIndexChanged += (s, e) =>
            {
                var child = tabs.SelectedTab == null ? null : (Form)tabs.SelectedTab.Tag;
                if (child != null && mdiParent.ActiveMdiChild != child)
                    child.Activate();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            };
        }

        public XtraTab.PageAppearance AppearancePage { get; } = new XtraTab.PageAppearance();
        public XtraTab.ClosePageButtonShowMode ClosePageButtonShowMode
        {
            get { return closeMode; }
            set { closeMode = value; close.Visible = value != XtraTab.ClosePageButtonShowMode.Default; }
        }
        public Utils.DefaultBoolean ShowFloatingDropHint { get; set; }
        public Utils.DefaultBoolean UseDocumentSelector { get; set; }
        public Utils.DefaultBoolean UseFormIconAsPageImage { get; set; }
        public event EventHandler SelectedPageChanged;

        public Form MdiParent
        {
            get { return mdiParent; }
            set
            {
                mdiParent = value;
                mdiParent.Controls.Add(strip);
                mdiParent.MdiChildActivate += (s, e) => Sync();
            }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            // Only HeaderActive.Font is applied, to every tab and regardless of Options.UseFont,
            // while Header and ForeColor are ignored. DevExpress styles active and inactive
            // headers separately and uses each font only when its UseFont option is on.
            tabs.Font = AppearancePage.HeaderActive.Font ?? tabs.Font;
            // The MDI client fills what the ribbon and the tab strip leave.
            foreach (var client in mdiParent.Controls.OfType<MdiClient>())
                client.BringToFront();
        }

        void Sync()
        {
            foreach (var child in mdiParent.MdiChildren)
            {
                if (tabs.TabPages.Cast<TabPage>().Any(p => p.Tag == child))
                    continue;
                var page = new TabPage(child.Text) { Tag = child };
                child.FormBorderStyle = FormBorderStyle.None;
                child.Dock = DockStyle.Fill;
                child.FormClosed += (s, e) => tabs.TabPages.Remove(page);
                tabs.TabPages.Add(page);
            }
            var active = tabs.TabPages.Cast<TabPage>().FirstOrDefault(p => p.Tag == mdiParent.ActiveMdiChild);
            if (active != null)
                tabs.SelectedTab = active;
        }
    }
}
