namespace SELMEDOR
{
    partial class KeyTestForm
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
            this.components = new System.ComponentModel.Container();
            this.panel_Keys = new System.Windows.Forms.Panel();
            this.timer_Status = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // panel_Keys
            // 
            this.panel_Keys.AutoScroll = true;
            this.panel_Keys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Keys.Location = new System.Drawing.Point(0, 0);
            this.panel_Keys.Name = "panel_Keys";
            this.panel_Keys.Size = new System.Drawing.Size(580, 160);
            this.panel_Keys.TabIndex = 0;
            // 
            // timer_Status
            // 
            this.timer_Status.Interval = 50;
            this.timer_Status.Tick += new System.EventHandler(this.timer_Status_Tick);
            // 
            // KeyTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(580, 160);
            this.Controls.Add(this.panel_Keys);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "KeyTestForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "按键测试";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KeyTestForm_FormClosing);
            this.Load += new System.EventHandler(this.KeyTestForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_Keys;
        private System.Windows.Forms.Timer timer_Status;
    }
}
