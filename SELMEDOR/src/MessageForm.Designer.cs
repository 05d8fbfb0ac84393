namespace SELMEDOR
{
    partial class MessageForm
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
            this.msg_lab_Infor = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // msg_lab_Infor
            // 
            this.msg_lab_Infor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.msg_lab_Infor.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.msg_lab_Infor.Location = new System.Drawing.Point(0, 0);
            this.msg_lab_Infor.Name = "msg_lab_Infor";
            this.msg_lab_Infor.Size = new System.Drawing.Size(300, 80);
            this.msg_lab_Infor.TabIndex = 0;
            this.msg_lab_Infor.Text = "正在读取校准参数，请稍候...";
            this.msg_lab_Infor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(300, 80);
            this.ControlBox = false;
            this.Controls.Add(this.msg_lab_Infor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label msg_lab_Infor;
    }
}
