using System;
using System.Windows.Forms;

namespace SELMEDOR
{
    /// <summary>
    /// 等待提示窗体：锁定通道后读取校准参数期间显示，读取线程结束时隐藏
    /// </summary>
    public partial class MessageForm : Form
    {
        public MessageForm(JaldaNo mainfrm)
        {
            InitializeComponent();
            // Owned by the main window, so it stays in front of it and closes with it. It has no
            // control box: the main window shows and hides this one instance again on every lock.
            this.Owner = mainfrm;
            msg_lab_Infor.Text = PublicClass.GetLanguageInfor(msg_lab_Infor.Name);
        }

        /// <summary>
        /// 读取线程结束时在线程中调用Hide，转到界面线程执行
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            // AjustReadStatus hides this window from its worker thread. Under Mono a window
            // hidden from another thread hangs the program, so the change is posted to the
            // thread that owns the window.
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { SetVisibleCore(value); }));
                return;
            }
            base.SetVisibleCore(value);
        }
    }
}
