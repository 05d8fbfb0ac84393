namespace SELMEDOR
{
    partial class DownloadForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadForm));
            this.panel_soft = new System.Windows.Forms.Panel();
            this.linkLab_soft = new System.Windows.Forms.LinkLabel();
            this.lab_soft = new System.Windows.Forms.Label();
            this.panel_mcu = new System.Windows.Forms.Panel();
            this.linkLab_mcu = new System.Windows.Forms.LinkLabel();
            this.lab_mcu = new System.Windows.Forms.Label();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_DownLoad = new System.Windows.Forms.Button();
            this.lab_Infor = new System.Windows.Forms.Label();
            this.panel_soft.SuspendLayout();
            this.panel_mcu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_soft
            // 
            this.panel_soft.Controls.Add(this.linkLab_soft);
            this.panel_soft.Controls.Add(this.lab_soft);
            this.panel_soft.Location = new System.Drawing.Point(16, 29);
            this.panel_soft.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel_soft.Name = "panel_soft";
            this.panel_soft.Size = new System.Drawing.Size(311, 41);
            this.panel_soft.TabIndex = 0;
            // 
            // linkLab_soft
            // 
            this.linkLab_soft.AutoSize = true;
            this.linkLab_soft.Location = new System.Drawing.Point(139, 18);
            this.linkLab_soft.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLab_soft.Name = "linkLab_soft";
            this.linkLab_soft.Size = new System.Drawing.Size(55, 15);
            this.linkLab_soft.TabIndex = 3;
            this.linkLab_soft.Text = "label1";
            this.linkLab_soft.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLab_soft_LinkClicked);
            // 
            // lab_soft
            // 
            this.lab_soft.AutoSize = true;
            this.lab_soft.Location = new System.Drawing.Point(3, 18);
            this.lab_soft.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_soft.Name = "lab_soft";
            this.lab_soft.Size = new System.Drawing.Size(97, 15);
            this.lab_soft.TabIndex = 0;
            this.lab_soft.Text = "软件下载地址";
            // 
            // panel_mcu
            // 
            this.panel_mcu.Controls.Add(this.linkLab_mcu);
            this.panel_mcu.Controls.Add(this.lab_mcu);
            this.panel_mcu.Location = new System.Drawing.Point(16, 69);
            this.panel_mcu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel_mcu.Name = "panel_mcu";
            this.panel_mcu.Size = new System.Drawing.Size(311, 45);
            this.panel_mcu.TabIndex = 0;
            // 
            // linkLab_mcu
            // 
            this.linkLab_mcu.AutoSize = true;
            this.linkLab_mcu.Location = new System.Drawing.Point(140, 12);
            this.linkLab_mcu.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLab_mcu.Name = "linkLab_mcu";
            this.linkLab_mcu.Size = new System.Drawing.Size(55, 15);
            this.linkLab_mcu.TabIndex = 2;
            this.linkLab_mcu.Text = "label1";
            this.linkLab_mcu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLab_mcu_LinkClicked);
            // 
            // lab_mcu
            // 
            this.lab_mcu.AutoSize = true;
            this.lab_mcu.Location = new System.Drawing.Point(3, 12);
            this.lab_mcu.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_mcu.Name = "lab_mcu";
            this.lab_mcu.Size = new System.Drawing.Size(91, 15);
            this.lab_mcu.TabIndex = 0;
            this.lab_mcu.Text = "MCU下载地址";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(227, 140);
            this.btn_OK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(100, 29);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "取消";
            this.btn_OK.UseVisualStyleBackColor = true;
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_DownLoad
            // 
            this.btn_DownLoad.Location = new System.Drawing.Point(92, 140);
            this.btn_DownLoad.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btn_DownLoad.Name = "btn_DownLoad";
            this.btn_DownLoad.Size = new System.Drawing.Size(100, 29);
            this.btn_DownLoad.TabIndex = 2;
            this.btn_DownLoad.Text = "下载";
            this.btn_DownLoad.UseVisualStyleBackColor = true;
            this.btn_DownLoad.Click += new System.EventHandler(this.btn_DownLoad_Click);
            // 
            // lab_Infor
            // 
            this.lab_Infor.AutoSize = true;
            this.lab_Infor.Location = new System.Drawing.Point(20, 11);
            this.lab_Infor.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_Infor.Name = "lab_Infor";
            this.lab_Infor.Size = new System.Drawing.Size(112, 15);
            this.lab_Infor.TabIndex = 3;
            this.lab_Infor.Text = "检测到新版本：";
            // 
            // DownloadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(341, 180);
            this.Controls.Add(this.lab_Infor);
            this.Controls.Add(this.btn_DownLoad);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.panel_mcu);
            this.Controls.Add(this.panel_soft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下载";
            this.Load += new System.EventHandler(this.DownloadForm_Load);
            this.panel_soft.ResumeLayout(false);
            this.panel_soft.PerformLayout();
            this.panel_mcu.ResumeLayout(false);
            this.panel_mcu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel_soft;
        private System.Windows.Forms.Label lab_soft;
        private System.Windows.Forms.Panel panel_mcu;
        private System.Windows.Forms.Label lab_mcu;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_DownLoad;
        private System.Windows.Forms.LinkLabel linkLab_soft;
        private System.Windows.Forms.LinkLabel linkLab_mcu;
        private System.Windows.Forms.Label lab_Infor;
    }
}
