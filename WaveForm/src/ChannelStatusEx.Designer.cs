namespace WaveForm
{
    partial class ChannelStatusEx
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
            this.SuspendLayout();
            // 
            // ChannelStatusEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "ChannelStatusEx";
            this.Size = new System.Drawing.Size(24, 34);
            this.Click += new System.EventHandler(this.Channel_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Channel_Paint);
            this.MouseLeave += new System.EventHandler(this.Channel_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Channel_MouseMove);
            this.ResumeLayout(false);
        }
    }
}
