/*
 * Fills the about dialog's texts from the language table, then appends the program's version and
 * the chip library version passed in by the caller.
 */
using System;
using System.Windows.Forms;

namespace SELMEDOR
{
    /// <summary>
    /// 关于：工具名称、软件版本、芯片库版本
    /// </summary>
    public partial class AboutForm : Form
    {
        /// <param name="mcuVersion">芯片库版本（Version表最后一行）</param>
        public AboutForm(string mcuVersion)
        {
            InitializeComponent();
            this.Text = PublicClass.GetLanguageInfor("main_aboutsoft");
            // Same name as the main window's title.
            about_lab_ToolName.Text = PublicClass.GetLanguageInfor("ToolName") + PublicClass.GetLanguageInfor("productname");
            // The label's control name is its language key, so the localized prefix and the
            // version read as one line.
            about_lab_SoftVer.Text = PublicClass.GetLanguageInfor(about_lab_SoftVer.Name) + Application.ProductVersion;
            about_lab_McuVer.Text = PublicClass.GetLanguageInfor(about_lab_McuVer.Name) + mcuVersion;
        }
    }
}
