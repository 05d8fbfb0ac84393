using System;
using System.Windows.Forms;

namespace SELMEDOR
{
    /// <summary>
    /// 通道调教主窗体：单通道调试页面和并联通道页面各占一个选项卡
    /// </summary>
    public partial class SingleChannelTestMainFrom : Form
    {
        public SingleChannelTestMainFrom()
        {
            InitializeComponent();
            this.Text = PublicClass.GetLanguageInfor("sig_formname");
        }

        /// <summary>
        /// 添加选项卡，窗体嵌入选项卡中显示
        /// </summary>
        /// <param name="title">选项卡标题</param>
        /// <param name="frm">调试窗体</param>
        public void Add_TabPage(string title, Form frm)
        {
            // The form is the page's only control: callers find a CombineForm by the Tag of the
            // page's controls.
            TabPage page = new TabPage(title);
            frm.TopLevel = false;
            frm.FormBorderStyle = FormBorderStyle.None;
            frm.Dock = DockStyle.Fill;
            page.Controls.Add(frm);
            tabControl_Main.TabPages.Add(page);
            // Shown once this window loads: under Mono ShowDialog disables every form already
            // shown, embedded ones included, which would leave the page's buttons dead.
            this.Load += delegate { frm.Show(); };
        }

        /// <summary>
        /// 取选项卡控件，第0页为单通道调试，其后为并联通道
        /// </summary>
        public TabControl GetTab()
        {
            return tabControl_Main;
        }

        /// <summary>
        /// 关闭时停止调试线程
        /// </summary>
        private void SingleChannelTestMainFrom_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Embedded forms get no FormClosing of their own, so the stop request their handler
            // would raise is raised here. They are not closed: the main window reads their
            // results after the dialog returns.
            PublicClass.multiChannelThreadStopFlag = true;
            PublicClass.singleChannelThreadStopFlag = true;
        }
    }
}
