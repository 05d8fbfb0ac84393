namespace SELMEDOR
{
    partial class AboutForm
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
            this.about_lab_ToolName = new System.Windows.Forms.Label();
            this.about_lab_SoftVer = new System.Windows.Forms.Label();
            this.about_lab_McuVer = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // about_lab_ToolName
            // 
            this.about_lab_ToolName.AutoSize = true;
            this.about_lab_ToolName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.about_lab_ToolName.Location = new System.Drawing.Point(24, 24);
            this.about_lab_ToolName.Name = "about_lab_ToolName";
            this.about_lab_ToolName.Size = new System.Drawing.Size(112, 14);
            this.about_lab_ToolName.TabIndex = 0;
            this.about_lab_ToolName.Text = "触控调试软件";
            // 
            // about_lab_SoftVer
            // 
            this.about_lab_SoftVer.AutoSize = true;
            this.about_lab_SoftVer.Location = new System.Drawing.Point(24, 60);
            this.about_lab_SoftVer.Name = "about_lab_SoftVer";
            this.about_lab_SoftVer.Size = new System.Drawing.Size(65, 12);
            this.about_lab_SoftVer.TabIndex = 1;
            this.about_lab_SoftVer.Text = "软件版本：";
            // 
            // about_lab_McuVer
            // 
            this.about_lab_McuVer.AutoSize = true;
            this.about_lab_McuVer.Location = new System.Drawing.Point(24, 88);
            this.about_lab_McuVer.Name = "about_lab_McuVer";
            this.about_lab_McuVer.Size = new System.Drawing.Size(77, 12);
            this.about_lab_McuVer.TabIndex = 2;
            this.about_lab_McuVer.Text = "芯片库版本：";
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 128);
            this.Controls.Add(this.about_lab_McuVer);
            this.Controls.Add(this.about_lab_SoftVer);
            this.Controls.Add(this.about_lab_ToolName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label about_lab_ToolName;
        private System.Windows.Forms.Label about_lab_SoftVer;
        private System.Windows.Forms.Label about_lab_McuVer;
    }
}
