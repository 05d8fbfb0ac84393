namespace WaveForm
{
    partial class WaveFormGen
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
            // WaveFormGen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WaveFormGen";
            this.Size = new System.Drawing.Size(900, 500);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.WaveFormGen_Paint);
            this.ResumeLayout(false);
        }
    }
}
