/*
 * Shows a dialog that offers new software and MCU versions as links and opens each link in the
 * default browser, but only when it is an absolute http or https URL. The four-argument
 * constructor stores the versions and URLs and hides the panel for any empty URL. The Download
 * button later reads that panel visibility to decide which URLs to open, then closes the form.
 * Captions come from PublicClass.GetLanguageInfor, and the window icon is picked at load from its
 * ToolName entry.
 */
using System;
using System.Windows.Forms;

namespace SELMEDOR
{
    public partial class DownloadForm : Form
    {
        /// <summary>
        /// With the parameterless constructor these stay empty, so every link click or download
        /// passes "" to OpenDownloadUrl, which rejects it.
        /// </summary>
        private string strSoftUrl = "";
        private string strMcuUrl = "";
        private string strSoftVer = "";
        private string strMcuVer = "";

        public DownloadForm()
        {
            InitializeComponent();
            MultLanguageInit();
        }

        public DownloadForm(string softver, string mcuver, string softurl, string mcuurl)
        {
            InitializeComponent();
            MultLanguageInit();
            try
            {
                strSoftUrl = softurl;
                strMcuUrl = mcuurl;
                strSoftVer = softver;
                strMcuVer = mcuver;

                // A null argument throws at this point after the fields are set, and the empty
                // catch leaves the rest of the panels visible with their designer text.
                if (softurl.Length == 0)
                {
                    panel_soft.Visible = false;
                }
                else
                {
                    linkLab_soft.Text = strSoftVer;
                }

                if (mcuurl.Length == 0)
                {
                    panel_mcu.Visible = false;
                }
                else
                {
                    linkLab_mcu.Text = strMcuVer;

                }
            }
            catch { }
        }

        private void linkLab_soft_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenDownloadUrl(strSoftUrl);
        }

        private static void OpenDownloadUrl(string url)
        {
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MultLanguageInit()
        {
            this.Text = PublicClass.GetLanguageInfor("download_text");
            lab_soft.Text = PublicClass.GetLanguageInfor("download_lab_soft");
            lab_mcu.Text = PublicClass.GetLanguageInfor("download_lab_mcu");
            btn_OK.Text = PublicClass.GetLanguageInfor("download_btn_ok");
            lab_Infor.Text = PublicClass.GetLanguageInfor("download_lab_infor");
            btn_DownLoad.Text = PublicClass.GetLanguageInfor("download_btn_download");
        }

        private void linkLab_mcu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenDownloadUrl(strMcuUrl);

        }

        private void btn_DownLoad_Click(object sender, EventArgs e)
        {
            // When both panels are visible, both URLs are opened one after the other.
            if (panel_soft.Visible)
            {
                OpenDownloadUrl(strSoftUrl);
            }
            if (panel_mcu.Visible)
            {
                OpenDownloadUrl(strMcuUrl);
            }
            this.Close();
        }

        private void DownloadForm_Load(object sender, EventArgs e)
        {
            string filepath = Application.StartupPath;
            // Icon files are loaded from the resource folder beside the executable, and any
            // ToolName other than these two falls back to common.ico.
            if ("RD" == PublicClass.GetLanguageInfor("ToolName"))
            {
                this.Icon = new System.Drawing.Icon(filepath + "\\resource\\logo.ico");
            }
            else if ("FENTALOR" == PublicClass.GetLanguageInfor("ToolName"))
            {
                this.Icon = new System.Drawing.Icon(filepath + "\\resource\\my.ico");
            }
            else this.Icon = new System.Drawing.Icon(filepath + "\\resource\\common.ico");
        }
    }
}
