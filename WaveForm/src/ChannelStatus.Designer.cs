namespace WaveForm
{
    partial class ChannelStatus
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
            this.toolTip_Mark = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // ChannelStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "ChannelStatus";
            this.Size = new System.Drawing.Size(24, 24);
            this.Click += new System.EventHandler(this.Channel_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Channel_Paint);
            this.MouseLeave += new System.EventHandler(this.Channel_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Channel_MouseMove);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolTip toolTip_Mark;
    }
}
