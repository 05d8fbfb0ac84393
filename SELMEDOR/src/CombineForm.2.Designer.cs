using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SELMEDOR
{
    partial class CombineForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TKCmb_6 = new System.Windows.Forms.ComboBox();
            this.TKLabel_6 = new System.Windows.Forms.Label();
            this.sig_lab_ParSet = new System.Windows.Forms.Label();
            this.channel_TK = new WaveForm.Channel();
            this.TKTxt_12 = new System.Windows.Forms.TextBox();
            this.TKTxt_11 = new System.Windows.Forms.TextBox();
            this.TKTxt_10 = new System.Windows.Forms.TextBox();
            this.TKTxt_9 = new System.Windows.Forms.TextBox();
            this.TKTxt_8 = new System.Windows.Forms.TextBox();
            this.TKTxt_7 = new System.Windows.Forms.TextBox();
            this.TKCmb_5 = new System.Windows.Forms.ComboBox();
            this.TKCmb_4 = new System.Windows.Forms.ComboBox();
            this.TKCmb_3 = new System.Windows.Forms.ComboBox();
            this.TKCmb_2 = new System.Windows.Forms.ComboBox();
            this.TKCmb_1 = new System.Windows.Forms.ComboBox();
            this.TKCmb_0 = new System.Windows.Forms.ComboBox();
            this.TKLabel_12 = new System.Windows.Forms.Label();
            this.TKLabel_5 = new System.Windows.Forms.Label();
            this.TKLabel_11 = new System.Windows.Forms.Label();
            this.TKLabel_4 = new System.Windows.Forms.Label();
            this.TKLabel_10 = new System.Windows.Forms.Label();
            this.TKLabel_9 = new System.Windows.Forms.Label();
            this.TKLabel_3 = new System.Windows.Forms.Label();
            this.TKLabel_8 = new System.Windows.Forms.Label();
            this.TKLabel_2 = new System.Windows.Forms.Label();
            this.lab_TK = new System.Windows.Forms.Label();
            this.sig_lab_CurrChannel = new System.Windows.Forms.Label();
            this.lab_Information = new System.Windows.Forms.Label();
            this.TKLabel_7 = new System.Windows.Forms.Label();
            this.TKLabel_1 = new System.Windows.Forms.Label();
            this.TKLabel_0 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.sig_btn_WaveData = new System.Windows.Forms.Button();
            this.sig_lab_CondInformation = new System.Windows.Forms.Label();
            this.sig_lab_Cond = new System.Windows.Forms.Label();
            this.timer_Status = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.TKCmb_6);
            this.groupBox1.Controls.Add(this.TKLabel_6);
            this.groupBox1.Controls.Add(this.sig_lab_ParSet);
            this.groupBox1.Controls.Add(this.channel_TK);
            this.groupBox1.Controls.Add(this.TKTxt_12);
            this.groupBox1.Controls.Add(this.TKTxt_11);
            this.groupBox1.Controls.Add(this.TKTxt_10);
            this.groupBox1.Controls.Add(this.TKTxt_9);
            this.groupBox1.Controls.Add(this.TKTxt_8);
            this.groupBox1.Controls.Add(this.TKTxt_7);
            this.groupBox1.Controls.Add(this.TKCmb_5);
            this.groupBox1.Controls.Add(this.TKCmb_4);
            this.groupBox1.Controls.Add(this.TKCmb_3);
            this.groupBox1.Controls.Add(this.TKCmb_2);
            this.groupBox1.Controls.Add(this.TKCmb_1);
            this.groupBox1.Controls.Add(this.TKCmb_0);
            this.groupBox1.Controls.Add(this.TKLabel_12);
            this.groupBox1.Controls.Add(this.TKLabel_5);
            this.groupBox1.Controls.Add(this.TKLabel_11);
            this.groupBox1.Controls.Add(this.TKLabel_4);
            this.groupBox1.Controls.Add(this.TKLabel_10);
            this.groupBox1.Controls.Add(this.TKLabel_9);
            this.groupBox1.Controls.Add(this.TKLabel_3);
            this.groupBox1.Controls.Add(this.TKLabel_8);
            this.groupBox1.Controls.Add(this.TKLabel_2);
            this.groupBox1.Controls.Add(this.lab_TK);
            this.groupBox1.Controls.Add(this.sig_lab_CurrChannel);
            this.groupBox1.Controls.Add(this.lab_Information);
            this.groupBox1.Controls.Add(this.TKLabel_7);
            this.groupBox1.Controls.Add(this.TKLabel_1);
            this.groupBox1.Controls.Add(this.TKLabel_0);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1053, 335);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // TKCmb_6
            // 
            this.TKCmb_6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_6.FormattingEnabled = true;
            this.TKCmb_6.Location = new System.Drawing.Point(195, 282);
            this.TKCmb_6.Margin = new System.Windows.Forms.Padding(4);
            this.TKCmb_6.Name = "TKCmb_6";
            this.TKCmb_6.Size = new System.Drawing.Size(97, 23);
            this.TKCmb_6.TabIndex = 43;
            this.TKCmb_6.Visible = false;
            // 
            // TKLabel_6
            // 
            this.TKLabel_6.Location = new System.Drawing.Point(26, 280);
            this.TKLabel_6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_6.Name = "TKLabel_6";
            this.TKLabel_6.Size = new System.Drawing.Size(153, 29);
            this.TKLabel_6.TabIndex = 42;
            this.TKLabel_6.Text = "保留";
            this.TKLabel_6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_6.Visible = false;
            // 
            // sig_lab_ParSet
            // 
            this.sig_lab_ParSet.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sig_lab_ParSet.Location = new System.Drawing.Point(23, 21);
            this.sig_lab_ParSet.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sig_lab_ParSet.Name = "sig_lab_ParSet";
            this.sig_lab_ParSet.Size = new System.Drawing.Size(234, 29);
            this.sig_lab_ParSet.TabIndex = 41;
            this.sig_lab_ParSet.Text = "触控参数设置";
            this.sig_lab_ParSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // channel_TK
            // 
            this.channel_TK.BackColor = System.Drawing.Color.White;
            this.channel_TK.BSelect = false;
            this.channel_TK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.channel_TK.Location = new System.Drawing.Point(653, 100);
            this.channel_TK.Margin = new System.Windows.Forms.Padding(4);
            this.channel_TK.Mark = "TK0";
            this.channel_TK.Name = "channel_TK";
            this.channel_TK.SetColor = System.Drawing.Color.Green;
            this.channel_TK.SetDrawStyle = false;
            this.channel_TK.SetStatus = false;
            this.channel_TK.Size = new System.Drawing.Size(71, 63);
            this.channel_TK.TabIndex = 40;
            // 
            // TKTxt_12
            // 
            this.TKTxt_12.Location = new System.Drawing.Point(447, 246);
            this.TKTxt_12.Margin = new System.Windows.Forms.Padding(4);
            this.TKTxt_12.Name = "TKTxt_12";
            this.TKTxt_12.Size = new System.Drawing.Size(103, 25);
            this.TKTxt_12.TabIndex = 39;
            this.TKTxt_12.Visible = false;
            // 
            // TKTxt_11
            // 
            this.TKTxt_11.Location = new System.Drawing.Point(447, 210);
            this.TKTxt_11.Margin = new System.Windows.Forms.Padding(4);
            this.TKTxt_11.Name = "TKTxt_11";
            this.TKTxt_11.Size = new System.Drawing.Size(103, 25);
            this.TKTxt_11.TabIndex = 38;
            this.TKTxt_11.Visible = false;
            // 
            // TKTxt_10
            // 
            this.TKTxt_10.Location = new System.Drawing.Point(447, 176);
            this.TKTxt_10.Margin = new System.Windows.Forms.Padding(4);
            this.TKTxt_10.Name = "TKTxt_10";
            this.TKTxt_10.Size = new System.Drawing.Size(103, 25);
            this.TKTxt_10.TabIndex = 37;
            this.TKTxt_10.Visible = false;
            // 
            // TKTxt_9
            // 
            this.TKTxt_9.Location = new System.Drawing.Point(447, 140);
            this.TKTxt_9.Margin = new System.Windows.Forms.Padding(4);
            this.TKTxt_9.Name = "TKTxt_9";
            this.TKTxt_9.Size = new System.Drawing.Size(103, 25);
            this.TKTxt_9.TabIndex = 36;
            this.TKTxt_9.Visible = false;
            // 
            // TKTxt_8
            // 
            this.TKTxt_8.Location = new System.Drawing.Point(447, 106);
            this.TKTxt_8.Margin = new System.Windows.Forms.Padding(4);
            this.TKTxt_8.Name = "TKTxt_8";
            this.TKTxt_8.Size = new System.Drawing.Size(103, 25);
            this.TKTxt_8.TabIndex = 35;
            this.TKTxt_8.Visible = false;
            // 
            // TKTxt_7
            // 
            this.TKTxt_7.Location = new System.Drawing.Point(447, 70);
            this.TKTxt_7.Margin = new System.Windows.Forms.Padding(4);
            this.TKTxt_7.Name = "TKTxt_7";
            this.TKTxt_7.Size = new System.Drawing.Size(103, 25);
            this.TKTxt_7.TabIndex = 34;
            this.TKTxt_7.Visible = false;
            // 
            // TKCmb_5
            // 
            this.TKCmb_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_5.FormattingEnabled = true;
            this.TKCmb_5.Location = new System.Drawing.Point(195, 246);
            this.TKCmb_5.Margin = new System.Windows.Forms.Padding(4);
            this.TKCmb_5.Name = "TKCmb_5";
            this.TKCmb_5.Size = new System.Drawing.Size(97, 23);
            this.TKCmb_5.TabIndex = 33;
            this.TKCmb_5.Visible = false;
            // 
            // TKCmb_4
            // 
            this.TKCmb_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_4.FormattingEnabled = true;
            this.TKCmb_4.Location = new System.Drawing.Point(195, 210);
            this.TKCmb_4.Margin = new System.Windows.Forms.Padding(4);
            this.TKCmb_4.Name = "TKCmb_4";
            this.TKCmb_4.Size = new System.Drawing.Size(97, 23);
            this.TKCmb_4.TabIndex = 32;
            this.TKCmb_4.Visible = false;
            // 
            // TKCmb_3
            // 
            this.TKCmb_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_3.FormattingEnabled = true;
            this.TKCmb_3.Location = new System.Drawing.Point(195, 176);
            this.TKCmb_3.Margin = new System.Windows.Forms.Padding(4);
            this.TKCmb_3.Name = "TKCmb_3";
            this.TKCmb_3.Size = new System.Drawing.Size(97, 23);
            this.TKCmb_3.TabIndex = 31;
            this.TKCmb_3.Visible = false;
            // 
            // TKCmb_2
            // 
            this.TKCmb_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_2.FormattingEnabled = true;
            this.TKCmb_2.Location = new System.Drawing.Point(195, 140);
            this.TKCmb_2.Margin = new System.Windows.Forms.Padding(4);
            this.TKCmb_2.Name = "TKCmb_2";
            this.TKCmb_2.Size = new System.Drawing.Size(97, 23);
            this.TKCmb_2.TabIndex = 30;
            this.TKCmb_2.Visible = false;
            // 
            // TKCmb_1
            // 
            this.TKCmb_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_1.FormattingEnabled = true;
            this.TKCmb_1.Location = new System.Drawing.Point(195, 106);
            this.TKCmb_1.Margin = new System.Windows.Forms.Padding(4);
            this.TKCmb_1.Name = "TKCmb_1";
            this.TKCmb_1.Size = new System.Drawing.Size(97, 23);
            this.TKCmb_1.TabIndex = 29;
            this.TKCmb_1.Visible = false;
            // 
            // TKCmb_0
            // 
            this.TKCmb_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TKCmb_0.FormattingEnabled = true;
            this.TKCmb_0.Location = new System.Drawing.Point(195, 70);
            this.TKCmb_0.Margin = new System.Windows.Forms.Padding(4);
            this.TKCmb_0.Name = "TKCmb_0";
            this.TKCmb_0.Size = new System.Drawing.Size(97, 23);
            this.TKCmb_0.TabIndex = 27;
            this.TKCmb_0.Visible = false;
            // 
            // TKLabel_12
            // 
            this.TKLabel_12.Location = new System.Drawing.Point(324, 244);
            this.TKLabel_12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_12.Name = "TKLabel_12";
            this.TKLabel_12.Size = new System.Drawing.Size(110, 29);
            this.TKLabel_12.TabIndex = 13;
            this.TKLabel_12.Text = "保留";
            this.TKLabel_12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_12.Visible = false;
            // 
            // TKLabel_5
            // 
            this.TKLabel_5.Location = new System.Drawing.Point(26, 244);
            this.TKLabel_5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_5.Name = "TKLabel_5";
            this.TKLabel_5.Size = new System.Drawing.Size(153, 29);
            this.TKLabel_5.TabIndex = 25;
            this.TKLabel_5.Text = "保留";
            this.TKLabel_5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_5.Visible = false;
            // 
            // TKLabel_11
            // 
            this.TKLabel_11.Location = new System.Drawing.Point(324, 209);
            this.TKLabel_11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_11.Name = "TKLabel_11";
            this.TKLabel_11.Size = new System.Drawing.Size(110, 29);
            this.TKLabel_11.TabIndex = 24;
            this.TKLabel_11.Text = "变化量";
            this.TKLabel_11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_11.Visible = false;
            // 
            // TKLabel_4
            // 
            this.TKLabel_4.Location = new System.Drawing.Point(26, 209);
            this.TKLabel_4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_4.Name = "TKLabel_4";
            this.TKLabel_4.Size = new System.Drawing.Size(153, 29);
            this.TKLabel_4.TabIndex = 23;
            this.TKLabel_4.Text = "增益";
            this.TKLabel_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_4.Visible = false;
            // 
            // TKLabel_10
            // 
            this.TKLabel_10.Location = new System.Drawing.Point(324, 174);
            this.TKLabel_10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_10.Name = "TKLabel_10";
            this.TKLabel_10.Size = new System.Drawing.Size(110, 29);
            this.TKLabel_10.TabIndex = 22;
            this.TKLabel_10.Text = "信噪比";
            this.TKLabel_10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_10.Visible = false;
            // 
            // TKLabel_9
            // 
            this.TKLabel_9.Location = new System.Drawing.Point(324, 139);
            this.TKLabel_9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_9.Name = "TKLabel_9";
            this.TKLabel_9.Size = new System.Drawing.Size(110, 29);
            this.TKLabel_9.TabIndex = 21;
            this.TKLabel_9.Text = "变化率";
            this.TKLabel_9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_9.Visible = false;
            // 
            // TKLabel_3
            // 
            this.TKLabel_3.Location = new System.Drawing.Point(26, 174);
            this.TKLabel_3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_3.Name = "TKLabel_3";
            this.TKLabel_3.Size = new System.Drawing.Size(153, 29);
            this.TKLabel_3.TabIndex = 20;
            this.TKLabel_3.Text = "参考电压";
            this.TKLabel_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_3.Visible = false;
            // 
            // TKLabel_8
            // 
            this.TKLabel_8.Location = new System.Drawing.Point(324, 104);
            this.TKLabel_8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_8.Name = "TKLabel_8";
            this.TKLabel_8.Size = new System.Drawing.Size(110, 29);
            this.TKLabel_8.TabIndex = 19;
            this.TKLabel_8.Text = "CP";
            this.TKLabel_8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_8.Visible = false;
            // 
            // TKLabel_2
            // 
            this.TKLabel_2.Location = new System.Drawing.Point(26, 139);
            this.TKLabel_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_2.Name = "TKLabel_2";
            this.TKLabel_2.Size = new System.Drawing.Size(153, 29);
            this.TKLabel_2.TabIndex = 18;
            this.TKLabel_2.Text = "基线调整";
            this.TKLabel_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_2.Visible = false;
            // 
            // lab_TK
            // 
            this.lab_TK.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_TK.ForeColor = System.Drawing.Color.Red;
            this.lab_TK.Location = new System.Drawing.Point(732, 67);
            this.lab_TK.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_TK.Name = "lab_TK";
            this.lab_TK.Size = new System.Drawing.Size(68, 29);
            this.lab_TK.TabIndex = 17;
            this.lab_TK.Text = "TK0";
            this.lab_TK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sig_lab_CurrChannel
            // 
            this.sig_lab_CurrChannel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sig_lab_CurrChannel.Location = new System.Drawing.Point(583, 67);
            this.sig_lab_CurrChannel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sig_lab_CurrChannel.Name = "sig_lab_CurrChannel";
            this.sig_lab_CurrChannel.Size = new System.Drawing.Size(141, 29);
            this.sig_lab_CurrChannel.TabIndex = 16;
            this.sig_lab_CurrChannel.Text = "当前调试通道:";
            this.sig_lab_CurrChannel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_Information
            // 
            this.lab_Information.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_Information.ForeColor = System.Drawing.Color.Red;
            this.lab_Information.Location = new System.Drawing.Point(562, 184);
            this.lab_Information.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_Information.Name = "lab_Information";
            this.lab_Information.Size = new System.Drawing.Size(475, 97);
            this.lab_Information.TabIndex = 15;
            this.lab_Information.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TKLabel_7
            // 
            this.TKLabel_7.Location = new System.Drawing.Point(324, 69);
            this.TKLabel_7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_7.Name = "TKLabel_7";
            this.TKLabel_7.Size = new System.Drawing.Size(110, 29);
            this.TKLabel_7.TabIndex = 14;
            this.TKLabel_7.Text = "数据";
            this.TKLabel_7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_7.Visible = false;
            // 
            // TKLabel_1
            // 
            this.TKLabel_1.Location = new System.Drawing.Point(26, 104);
            this.TKLabel_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_1.Name = "TKLabel_1";
            this.TKLabel_1.Size = new System.Drawing.Size(153, 29);
            this.TKLabel_1.TabIndex = 28;
            this.TKLabel_1.Text = "分辨率";
            this.TKLabel_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_1.Visible = false;
            // 
            // TKLabel_0
            // 
            this.TKLabel_0.Location = new System.Drawing.Point(26, 69);
            this.TKLabel_0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TKLabel_0.Name = "TKLabel_0";
            this.TKLabel_0.Size = new System.Drawing.Size(153, 29);
            this.TKLabel_0.TabIndex = 26;
            this.TKLabel_0.Text = "时钟";
            this.TKLabel_0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TKLabel_0.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.sig_btn_WaveData);
            this.groupBox2.Controls.Add(this.sig_lab_CondInformation);
            this.groupBox2.Controls.Add(this.sig_lab_Cond);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(0, 353);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1053, 137);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // sig_btn_WaveData
            // 
            this.sig_btn_WaveData.Location = new System.Drawing.Point(890, 22);
            this.sig_btn_WaveData.Margin = new System.Windows.Forms.Padding(4);
            this.sig_btn_WaveData.Name = "sig_btn_WaveData";
            this.sig_btn_WaveData.Size = new System.Drawing.Size(127, 29);
            this.sig_btn_WaveData.TabIndex = 2;
            this.sig_btn_WaveData.Text = "数据波形";
            this.sig_btn_WaveData.UseVisualStyleBackColor = true;
            this.sig_btn_WaveData.Click += new System.EventHandler(this.sig_btn_WaveData_Click);
            // 
            // sig_lab_CondInformation
            // 
            this.sig_lab_CondInformation.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sig_lab_CondInformation.ForeColor = System.Drawing.Color.Red;
            this.sig_lab_CondInformation.Location = new System.Drawing.Point(38, 52);
            this.sig_lab_CondInformation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sig_lab_CondInformation.Name = "sig_lab_CondInformation";
            this.sig_lab_CondInformation.Size = new System.Drawing.Size(979, 58);
            this.sig_lab_CondInformation.TabIndex = 1;
            this.sig_lab_CondInformation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sig_lab_Cond
            // 
            this.sig_lab_Cond.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sig_lab_Cond.Location = new System.Drawing.Point(35, 18);
            this.sig_lab_Cond.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sig_lab_Cond.Name = "sig_lab_Cond";
            this.sig_lab_Cond.Size = new System.Drawing.Size(195, 34);
            this.sig_lab_Cond.TabIndex = 2;
            this.sig_lab_Cond.Text = "界定条件";
            this.sig_lab_Cond.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer_Status
            // 
            this.timer_Status.Interval = 500;
            this.timer_Status.Tick += new System.EventHandler(this.timer_Status_Tick);
            // 
            // CombineForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ClientSize = new System.Drawing.Size(1053, 490);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CombineForm";
            this.Text = "CombineForm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
