namespace SELMEDOR
{
    partial class SliderTestForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_reset = new System.Windows.Forms.Button();
            this.button_StartOrStop = new System.Windows.Forms.Button();
            this.groupBox_channelorder = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_Scale = new System.Windows.Forms.Label();
            this.textBox_scale = new System.Windows.Forms.TextBox();
            this.groupBox_sliderstatus = new System.Windows.Forms.GroupBox();
            this.label_progress = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.groupBox_wheel = new System.Windows.Forms.GroupBox();
            this.tb_scale_wheel = new System.Windows.Forms.TextBox();
            this.label_orderset = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox_sliderstatus.SuspendLayout();
            this.groupBox_wheel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_reset);
            this.groupBox1.Controls.Add(this.button_StartOrStop);
            this.groupBox1.Controls.Add(this.groupBox_channelorder);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.groupBox_sliderstatus);
            this.groupBox1.Controls.Add(this.groupBox_wheel);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(566, 557);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "通道配置";
            // 
            // button_reset
            // 
            this.button_reset.Location = new System.Drawing.Point(440, 11);
            this.button_reset.Name = "button_reset";
            this.button_reset.Size = new System.Drawing.Size(109, 40);
            this.button_reset.TabIndex = 5;
            this.button_reset.Text = "重置";
            this.button_reset.UseVisualStyleBackColor = true;
            this.button_reset.Click += new System.EventHandler(this.button_reset_Click);
            // 
            // button_StartOrStop
            // 
            this.button_StartOrStop.Location = new System.Drawing.Point(440, 56);
            this.button_StartOrStop.Name = "button_StartOrStop";
            this.button_StartOrStop.Size = new System.Drawing.Size(109, 40);
            this.button_StartOrStop.TabIndex = 3;
            this.button_StartOrStop.Text = "启动";
            this.button_StartOrStop.UseVisualStyleBackColor = true;
            this.button_StartOrStop.Click += new System.EventHandler(this.button_StartOrStop_Click);
            // 
            // groupBox_channelorder
            // 
            this.groupBox_channelorder.Location = new System.Drawing.Point(6, 174);
            this.groupBox_channelorder.Name = "groupBox_channelorder";
            this.groupBox_channelorder.Size = new System.Drawing.Size(543, 371);
            this.groupBox_channelorder.TabIndex = 4;
            this.groupBox_channelorder.TabStop = false;
            this.groupBox_channelorder.Text = "通道选择";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_Scale);
            this.groupBox2.Controls.Add(this.textBox_scale);
            this.groupBox2.Location = new System.Drawing.Point(11, 28);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(146, 58);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "刻度设置";
            // 
            // label_Scale
            // 
            this.label_Scale.AutoSize = true;
            this.label_Scale.Location = new System.Drawing.Point(4, 26);
            this.label_Scale.Name = "label_Scale";
            this.label_Scale.Size = new System.Drawing.Size(37, 15);
            this.label_Scale.TabIndex = 2;
            this.label_Scale.Text = "刻度";
            // 
            // textBox_scale
            // 
            this.textBox_scale.Location = new System.Drawing.Point(59, 20);
            this.textBox_scale.Name = "textBox_scale";
            this.textBox_scale.Size = new System.Drawing.Size(82, 25);
            this.textBox_scale.TabIndex = 3;
            // 
            // groupBox_sliderstatus
            // 
            this.groupBox_sliderstatus.Controls.Add(this.label_progress);
            this.groupBox_sliderstatus.Controls.Add(this.progressBar1);
            this.groupBox_sliderstatus.Location = new System.Drawing.Point(11, 92);
            this.groupBox_sliderstatus.Name = "groupBox_sliderstatus";
            this.groupBox_sliderstatus.Size = new System.Drawing.Size(538, 64);
            this.groupBox_sliderstatus.TabIndex = 8;
            this.groupBox_sliderstatus.TabStop = false;
            this.groupBox_sliderstatus.Text = "滑条状态";
            // 
            // label_progress
            // 
            this.label_progress.AutoSize = true;
            this.label_progress.Location = new System.Drawing.Point(180, 28);
            this.label_progress.Name = "label_progress";
            this.label_progress.Size = new System.Drawing.Size(55, 15);
            this.label_progress.TabIndex = 7;
            this.label_progress.Text = "label2";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(6, 21);
            this.progressBar1.MarqueeAnimationSpeed = 0;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(523, 32);
            this.progressBar1.TabIndex = 5;
            // 
            // groupBox_wheel
            // 
            this.groupBox_wheel.Controls.Add(this.pictureBox2);
            this.groupBox_wheel.Controls.Add(this.tb_scale_wheel);
            this.groupBox_wheel.Controls.Add(this.label_orderset);
            this.groupBox_wheel.Location = new System.Drawing.Point(32, 24);
            this.groupBox_wheel.Name = "groupBox_wheel";
            this.groupBox_wheel.Size = new System.Drawing.Size(382, 144);
            this.groupBox_wheel.TabIndex = 9;
            this.groupBox_wheel.TabStop = false;
            this.groupBox_wheel.Text = "滑轮状态";
            // 
            // tb_scale_wheel
            // 
            this.tb_scale_wheel.Location = new System.Drawing.Point(126, 39);
            this.tb_scale_wheel.Name = "tb_scale_wheel";
            this.tb_scale_wheel.Size = new System.Drawing.Size(72, 25);
            this.tb_scale_wheel.TabIndex = 1;
            // 
            // label_orderset
            // 
            this.label_orderset.AutoSize = true;
            this.label_orderset.Location = new System.Drawing.Point(126, 21);
            this.label_orderset.Name = "label_orderset";
            this.label_orderset.Size = new System.Drawing.Size(37, 15);
            this.label_orderset.TabIndex = 0;
            this.label_orderset.Text = "刻度";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(652, 66);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(159, 157);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseLeave += new System.EventHandler(this.pictureBox1_MouseLeave);
            this.pictureBox1.MouseHover += new System.EventHandler(this.pictureBox1_MouseHover);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(704, 183);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "label3";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(662, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "label1";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(238, 21);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(110, 110);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // SliderTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1305, 574);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox1);
            this.Name = "SliderTestForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "滑条测试";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SliderTestForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SliderTestForm_FormClosed);
            this.Load += new System.EventHandler(this.SliderTestForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox_sliderstatus.ResumeLayout(false);
            this.groupBox_sliderstatus.PerformLayout();
            this.groupBox_wheel.ResumeLayout(false);
            this.groupBox_wheel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBox_scale;
        private System.Windows.Forms.Label label_Scale;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox_channelorder;
        private System.Windows.Forms.Button button_StartOrStop;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label_progress;
        private System.Windows.Forms.GroupBox groupBox_sliderstatus;
        private System.Windows.Forms.Button button_reset;
        private System.Windows.Forms.GroupBox groupBox_wheel;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label_orderset;
        private System.Windows.Forms.TextBox tb_scale_wheel;
        private System.Windows.Forms.PictureBox pictureBox2;
    }
}
