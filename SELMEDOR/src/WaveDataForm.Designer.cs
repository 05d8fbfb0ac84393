namespace SELMEDOR
{
    partial class WaveDataForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraCharts.SwiftPlotDiagram swiftPlotDiagram1 = new DevExpress.XtraCharts.SwiftPlotDiagram();
            DevExpress.XtraCharts.Series series1 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SwiftPlotSeriesView swiftPlotSeriesView1 = new DevExpress.XtraCharts.SwiftPlotSeriesView();
            DevExpress.XtraCharts.SwiftPlotDiagram swiftPlotDiagram2 = new DevExpress.XtraCharts.SwiftPlotDiagram();
            DevExpress.XtraCharts.Series series2 = new DevExpress.XtraCharts.Series();
            DevExpress.XtraCharts.SwiftPlotSeriesView swiftPlotSeriesView2 = new DevExpress.XtraCharts.SwiftPlotSeriesView();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaveDataForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.wave_tabPage_Wave = new System.Windows.Forms.TabPage();
            this.panel_showbtnstatus = new System.Windows.Forms.Panel();
            this.panel_Par_Channel = new System.Windows.Forms.Panel();
            this.par_ch_47 = new System.Windows.Forms.CheckBox();
            this.par_ch_39 = new System.Windows.Forms.CheckBox();
            this.par_ch_46 = new System.Windows.Forms.CheckBox();
            this.par_ch_38 = new System.Windows.Forms.CheckBox();
            this.par_ch_45 = new System.Windows.Forms.CheckBox();
            this.par_ch_37 = new System.Windows.Forms.CheckBox();
            this.par_ch_44 = new System.Windows.Forms.CheckBox();
            this.par_ch_36 = new System.Windows.Forms.CheckBox();
            this.par_ch_43 = new System.Windows.Forms.CheckBox();
            this.par_ch_35 = new System.Windows.Forms.CheckBox();
            this.par_ch_42 = new System.Windows.Forms.CheckBox();
            this.par_ch_41 = new System.Windows.Forms.CheckBox();
            this.par_ch_34 = new System.Windows.Forms.CheckBox();
            this.par_ch_40 = new System.Windows.Forms.CheckBox();
            this.par_ch_33 = new System.Windows.Forms.CheckBox();
            this.par_ch_32 = new System.Windows.Forms.CheckBox();
            this.par_ch_31 = new System.Windows.Forms.CheckBox();
            this.par_ch_15 = new System.Windows.Forms.CheckBox();
            this.par_ch_23 = new System.Windows.Forms.CheckBox();
            this.par_ch_7 = new System.Windows.Forms.CheckBox();
            this.par_ch_30 = new System.Windows.Forms.CheckBox();
            this.par_ch_14 = new System.Windows.Forms.CheckBox();
            this.par_ch_22 = new System.Windows.Forms.CheckBox();
            this.par_ch_6 = new System.Windows.Forms.CheckBox();
            this.par_ch_29 = new System.Windows.Forms.CheckBox();
            this.par_ch_13 = new System.Windows.Forms.CheckBox();
            this.par_ch_21 = new System.Windows.Forms.CheckBox();
            this.par_ch_5 = new System.Windows.Forms.CheckBox();
            this.par_ch_28 = new System.Windows.Forms.CheckBox();
            this.par_ch_12 = new System.Windows.Forms.CheckBox();
            this.par_ch_20 = new System.Windows.Forms.CheckBox();
            this.par_ch_4 = new System.Windows.Forms.CheckBox();
            this.par_ch_27 = new System.Windows.Forms.CheckBox();
            this.par_ch_11 = new System.Windows.Forms.CheckBox();
            this.par_ch_19 = new System.Windows.Forms.CheckBox();
            this.par_ch_3 = new System.Windows.Forms.CheckBox();
            this.par_ch_26 = new System.Windows.Forms.CheckBox();
            this.par_ch_10 = new System.Windows.Forms.CheckBox();
            this.par_ch_25 = new System.Windows.Forms.CheckBox();
            this.par_ch_9 = new System.Windows.Forms.CheckBox();
            this.par_ch_18 = new System.Windows.Forms.CheckBox();
            this.par_ch_24 = new System.Windows.Forms.CheckBox();
            this.par_ch_2 = new System.Windows.Forms.CheckBox();
            this.par_ch_17 = new System.Windows.Forms.CheckBox();
            this.par_ch_8 = new System.Windows.Forms.CheckBox();
            this.par_ch_16 = new System.Windows.Forms.CheckBox();
            this.par_ch_1 = new System.Windows.Forms.CheckBox();
            this.par_ch_0 = new System.Windows.Forms.CheckBox();
            this.panel_bottom = new System.Windows.Forms.Panel();
            this.chartControl2 = new DevExpress.XtraCharts.ChartControl();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.waveFormGen = new WaveForm.WaveFormGen();
            this.panel_top = new System.Windows.Forms.Panel();
            this.wave_lab_Interval = new System.Windows.Forms.Label();
            this.wave_lab_TKInfor = new System.Windows.Forms.Label();
            this.cmb_TimeInt = new System.Windows.Forms.ComboBox();
            this.wave_btn_StartStop = new System.Windows.Forms.Button();
            this.wave_btn_Export = new System.Windows.Forms.Button();
            this.wave_btn_Clear = new System.Windows.Forms.Button();
            this.cmb_Infor = new System.Windows.Forms.ComboBox();
            this.wave_lab_WaveType = new System.Windows.Forms.Label();
            this.par_Lab_SelChannel = new System.Windows.Forms.Label();
            this.par_chk_allSelect = new System.Windows.Forms.CheckBox();
            this.par_chk_reSelect = new System.Windows.Forms.CheckBox();
            this.wave_tabPage_DataList = new System.Windows.Forms.TabPage();
            this.dataGV_DataList = new System.Windows.Forms.DataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chk_Diff = new System.Windows.Forms.CheckBox();
            this.chk_BaseLine = new System.Windows.Forms.CheckBox();
            this.chk_RawData = new System.Windows.Forms.CheckBox();
            this.timer_Test = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolTip_OperationDesc = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.wave_tabPage_Wave.SuspendLayout();
            this.panel_Par_Channel.SuspendLayout();
            this.panel_bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotDiagram1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotSeriesView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotDiagram2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotSeriesView2)).BeginInit();
            this.panel_top.SuspendLayout();
            this.wave_tabPage_DataList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_DataList)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(923, 805);
            this.panel1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.wave_tabPage_Wave);
            this.tabControl1.Controls.Add(this.wave_tabPage_DataList);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(923, 805);
            this.tabControl1.TabIndex = 0;
            // 
            // wave_tabPage_Wave
            // 
            this.wave_tabPage_Wave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.wave_tabPage_Wave.Controls.Add(this.panel_showbtnstatus);
            this.wave_tabPage_Wave.Controls.Add(this.panel_Par_Channel);
            this.wave_tabPage_Wave.Controls.Add(this.panel_bottom);
            this.wave_tabPage_Wave.Controls.Add(this.panel_top);
            this.wave_tabPage_Wave.Location = new System.Drawing.Point(4, 22);
            this.wave_tabPage_Wave.Name = "wave_tabPage_Wave";
            this.wave_tabPage_Wave.Padding = new System.Windows.Forms.Padding(3);
            this.wave_tabPage_Wave.Size = new System.Drawing.Size(915, 779);
            this.wave_tabPage_Wave.TabIndex = 0;
            this.wave_tabPage_Wave.Text = "波形图";
            // 
            // panel_showbtnstatus
            // 
            this.panel_showbtnstatus.Location = new System.Drawing.Point(49, 185);
            this.panel_showbtnstatus.Name = "panel_showbtnstatus";
            this.panel_showbtnstatus.Size = new System.Drawing.Size(738, 46);
            this.panel_showbtnstatus.TabIndex = 56;
            // 
            // panel_Par_Channel
            // 
            this.panel_Par_Channel.AutoScroll = true;
            this.panel_Par_Channel.Controls.Add(this.par_ch_47);
            this.panel_Par_Channel.Controls.Add(this.par_ch_39);
            this.panel_Par_Channel.Controls.Add(this.par_ch_46);
            this.panel_Par_Channel.Controls.Add(this.par_ch_38);
            this.panel_Par_Channel.Controls.Add(this.par_ch_45);
            this.panel_Par_Channel.Controls.Add(this.par_ch_37);
            this.panel_Par_Channel.Controls.Add(this.par_ch_44);
            this.panel_Par_Channel.Controls.Add(this.par_ch_36);
            this.panel_Par_Channel.Controls.Add(this.par_ch_43);
            this.panel_Par_Channel.Controls.Add(this.par_ch_35);
            this.panel_Par_Channel.Controls.Add(this.par_ch_42);
            this.panel_Par_Channel.Controls.Add(this.par_ch_41);
            this.panel_Par_Channel.Controls.Add(this.par_ch_34);
            this.panel_Par_Channel.Controls.Add(this.par_ch_40);
            this.panel_Par_Channel.Controls.Add(this.par_ch_33);
            this.panel_Par_Channel.Controls.Add(this.par_ch_32);
            this.panel_Par_Channel.Controls.Add(this.par_ch_31);
            this.panel_Par_Channel.Controls.Add(this.par_ch_15);
            this.panel_Par_Channel.Controls.Add(this.par_ch_23);
            this.panel_Par_Channel.Controls.Add(this.par_ch_7);
            this.panel_Par_Channel.Controls.Add(this.par_ch_30);
            this.panel_Par_Channel.Controls.Add(this.par_ch_14);
            this.panel_Par_Channel.Controls.Add(this.par_ch_22);
            this.panel_Par_Channel.Controls.Add(this.par_ch_6);
            this.panel_Par_Channel.Controls.Add(this.par_ch_29);
            this.panel_Par_Channel.Controls.Add(this.par_ch_13);
            this.panel_Par_Channel.Controls.Add(this.par_ch_21);
            this.panel_Par_Channel.Controls.Add(this.par_ch_5);
            this.panel_Par_Channel.Controls.Add(this.par_ch_28);
            this.panel_Par_Channel.Controls.Add(this.par_ch_12);
            this.panel_Par_Channel.Controls.Add(this.par_ch_20);
            this.panel_Par_Channel.Controls.Add(this.par_ch_4);
            this.panel_Par_Channel.Controls.Add(this.par_ch_27);
            this.panel_Par_Channel.Controls.Add(this.par_ch_11);
            this.panel_Par_Channel.Controls.Add(this.par_ch_19);
            this.panel_Par_Channel.Controls.Add(this.par_ch_3);
            this.panel_Par_Channel.Controls.Add(this.par_ch_26);
            this.panel_Par_Channel.Controls.Add(this.par_ch_10);
            this.panel_Par_Channel.Controls.Add(this.par_ch_25);
            this.panel_Par_Channel.Controls.Add(this.par_ch_9);
            this.panel_Par_Channel.Controls.Add(this.par_ch_18);
            this.panel_Par_Channel.Controls.Add(this.par_ch_24);
            this.panel_Par_Channel.Controls.Add(this.par_ch_2);
            this.panel_Par_Channel.Controls.Add(this.par_ch_17);
            this.panel_Par_Channel.Controls.Add(this.par_ch_8);
            this.panel_Par_Channel.Controls.Add(this.par_ch_16);
            this.panel_Par_Channel.Controls.Add(this.par_ch_1);
            this.panel_Par_Channel.Controls.Add(this.par_ch_0);
            this.panel_Par_Channel.Location = new System.Drawing.Point(49, 112);
            this.panel_Par_Channel.Name = "panel_Par_Channel";
            this.panel_Par_Channel.Size = new System.Drawing.Size(738, 67);
            this.panel_Par_Channel.TabIndex = 52;
            // 
            // par_ch_47
            // 
            this.par_ch_47.AutoSize = true;
            this.par_ch_47.Enabled = false;
            this.par_ch_47.Location = new System.Drawing.Point(802, 49);
            this.par_ch_47.Name = "par_ch_47";
            this.par_ch_47.Size = new System.Drawing.Size(36, 16);
            this.par_ch_47.TabIndex = 115;
            this.par_ch_47.Text = "47";
            this.par_ch_47.UseVisualStyleBackColor = true;
            // 
            // par_ch_39
            // 
            this.par_ch_39.AutoSize = true;
            this.par_ch_39.Enabled = false;
            this.par_ch_39.Location = new System.Drawing.Point(470, 49);
            this.par_ch_39.Name = "par_ch_39";
            this.par_ch_39.Size = new System.Drawing.Size(36, 16);
            this.par_ch_39.TabIndex = 107;
            this.par_ch_39.Text = "39";
            this.par_ch_39.UseVisualStyleBackColor = true;
            // 
            // par_ch_46
            // 
            this.par_ch_46.AutoSize = true;
            this.par_ch_46.Enabled = false;
            this.par_ch_46.Location = new System.Drawing.Point(759, 49);
            this.par_ch_46.Name = "par_ch_46";
            this.par_ch_46.Size = new System.Drawing.Size(36, 16);
            this.par_ch_46.TabIndex = 114;
            this.par_ch_46.Text = "46";
            this.par_ch_46.UseVisualStyleBackColor = true;
            // 
            // par_ch_38
            // 
            this.par_ch_38.AutoSize = true;
            this.par_ch_38.Enabled = false;
            this.par_ch_38.Location = new System.Drawing.Point(433, 49);
            this.par_ch_38.Name = "par_ch_38";
            this.par_ch_38.Size = new System.Drawing.Size(36, 16);
            this.par_ch_38.TabIndex = 106;
            this.par_ch_38.Text = "38";
            this.par_ch_38.UseVisualStyleBackColor = true;
            // 
            // par_ch_45
            // 
            this.par_ch_45.AutoSize = true;
            this.par_ch_45.Enabled = false;
            this.par_ch_45.Location = new System.Drawing.Point(716, 49);
            this.par_ch_45.Name = "par_ch_45";
            this.par_ch_45.Size = new System.Drawing.Size(36, 16);
            this.par_ch_45.TabIndex = 113;
            this.par_ch_45.Text = "45";
            this.par_ch_45.UseVisualStyleBackColor = true;
            // 
            // par_ch_37
            // 
            this.par_ch_37.AutoSize = true;
            this.par_ch_37.Enabled = false;
            this.par_ch_37.Location = new System.Drawing.Point(396, 49);
            this.par_ch_37.Name = "par_ch_37";
            this.par_ch_37.Size = new System.Drawing.Size(36, 16);
            this.par_ch_37.TabIndex = 105;
            this.par_ch_37.Text = "37";
            this.par_ch_37.UseVisualStyleBackColor = true;
            // 
            // par_ch_44
            // 
            this.par_ch_44.AutoSize = true;
            this.par_ch_44.Enabled = false;
            this.par_ch_44.Location = new System.Drawing.Point(673, 49);
            this.par_ch_44.Name = "par_ch_44";
            this.par_ch_44.Size = new System.Drawing.Size(36, 16);
            this.par_ch_44.TabIndex = 112;
            this.par_ch_44.Text = "44";
            this.par_ch_44.UseVisualStyleBackColor = true;
            // 
            // par_ch_36
            // 
            this.par_ch_36.AutoSize = true;
            this.par_ch_36.Enabled = false;
            this.par_ch_36.Location = new System.Drawing.Point(359, 49);
            this.par_ch_36.Name = "par_ch_36";
            this.par_ch_36.Size = new System.Drawing.Size(36, 16);
            this.par_ch_36.TabIndex = 104;
            this.par_ch_36.Text = "36";
            this.par_ch_36.UseVisualStyleBackColor = true;
            // 
            // par_ch_43
            // 
            this.par_ch_43.AutoSize = true;
            this.par_ch_43.Enabled = false;
            this.par_ch_43.Location = new System.Drawing.Point(630, 49);
            this.par_ch_43.Name = "par_ch_43";
            this.par_ch_43.Size = new System.Drawing.Size(36, 16);
            this.par_ch_43.TabIndex = 111;
            this.par_ch_43.Text = "43";
            this.par_ch_43.UseVisualStyleBackColor = true;
            // 
            // par_ch_35
            // 
            this.par_ch_35.AutoSize = true;
            this.par_ch_35.Enabled = false;
            this.par_ch_35.Location = new System.Drawing.Point(322, 49);
            this.par_ch_35.Name = "par_ch_35";
            this.par_ch_35.Size = new System.Drawing.Size(36, 16);
            this.par_ch_35.TabIndex = 103;
            this.par_ch_35.Text = "35";
            this.par_ch_35.UseVisualStyleBackColor = true;
            // 
            // par_ch_42
            // 
            this.par_ch_42.AutoSize = true;
            this.par_ch_42.Enabled = false;
            this.par_ch_42.Location = new System.Drawing.Point(587, 49);
            this.par_ch_42.Name = "par_ch_42";
            this.par_ch_42.Size = new System.Drawing.Size(36, 16);
            this.par_ch_42.TabIndex = 110;
            this.par_ch_42.Text = "42";
            this.par_ch_42.UseVisualStyleBackColor = true;
            // 
            // par_ch_41
            // 
            this.par_ch_41.AutoSize = true;
            this.par_ch_41.Enabled = false;
            this.par_ch_41.Location = new System.Drawing.Point(544, 49);
            this.par_ch_41.Name = "par_ch_41";
            this.par_ch_41.Size = new System.Drawing.Size(36, 16);
            this.par_ch_41.TabIndex = 109;
            this.par_ch_41.Text = "41";
            this.par_ch_41.UseVisualStyleBackColor = true;
            // 
            // par_ch_34
            // 
            this.par_ch_34.AutoSize = true;
            this.par_ch_34.Enabled = false;
            this.par_ch_34.Location = new System.Drawing.Point(285, 49);
            this.par_ch_34.Name = "par_ch_34";
            this.par_ch_34.Size = new System.Drawing.Size(36, 16);
            this.par_ch_34.TabIndex = 102;
            this.par_ch_34.Text = "34";
            this.par_ch_34.UseVisualStyleBackColor = true;
            // 
            // par_ch_40
            // 
            this.par_ch_40.AutoSize = true;
            this.par_ch_40.Enabled = false;
            this.par_ch_40.Location = new System.Drawing.Point(507, 49);
            this.par_ch_40.Name = "par_ch_40";
            this.par_ch_40.Size = new System.Drawing.Size(36, 16);
            this.par_ch_40.TabIndex = 108;
            this.par_ch_40.Text = "40";
            this.par_ch_40.UseVisualStyleBackColor = true;
            // 
            // par_ch_33
            // 
            this.par_ch_33.AutoSize = true;
            this.par_ch_33.Enabled = false;
            this.par_ch_33.Location = new System.Drawing.Point(248, 49);
            this.par_ch_33.Name = "par_ch_33";
            this.par_ch_33.Size = new System.Drawing.Size(36, 16);
            this.par_ch_33.TabIndex = 101;
            this.par_ch_33.Text = "33";
            this.par_ch_33.UseVisualStyleBackColor = true;
            // 
            // par_ch_32
            // 
            this.par_ch_32.AutoSize = true;
            this.par_ch_32.Enabled = false;
            this.par_ch_32.Location = new System.Drawing.Point(211, 49);
            this.par_ch_32.Name = "par_ch_32";
            this.par_ch_32.Size = new System.Drawing.Size(36, 16);
            this.par_ch_32.TabIndex = 100;
            this.par_ch_32.Text = "32";
            this.par_ch_32.UseVisualStyleBackColor = true;
            // 
            // par_ch_31
            // 
            this.par_ch_31.AutoSize = true;
            this.par_ch_31.Enabled = false;
            this.par_ch_31.Location = new System.Drawing.Point(802, 28);
            this.par_ch_31.Name = "par_ch_31";
            this.par_ch_31.Size = new System.Drawing.Size(36, 16);
            this.par_ch_31.TabIndex = 83;
            this.par_ch_31.Text = "31";
            this.par_ch_31.UseVisualStyleBackColor = true;
            this.par_ch_31.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_15
            // 
            this.par_ch_15.AutoSize = true;
            this.par_ch_15.Enabled = false;
            this.par_ch_15.Location = new System.Drawing.Point(802, 6);
            this.par_ch_15.Name = "par_ch_15";
            this.par_ch_15.Size = new System.Drawing.Size(36, 16);
            this.par_ch_15.TabIndex = 67;
            this.par_ch_15.Text = "15";
            this.par_ch_15.UseVisualStyleBackColor = true;
            this.par_ch_15.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_23
            // 
            this.par_ch_23.AutoSize = true;
            this.par_ch_23.Enabled = false;
            this.par_ch_23.Location = new System.Drawing.Point(470, 28);
            this.par_ch_23.Name = "par_ch_23";
            this.par_ch_23.Size = new System.Drawing.Size(36, 16);
            this.par_ch_23.TabIndex = 75;
            this.par_ch_23.Text = "23";
            this.par_ch_23.UseVisualStyleBackColor = true;
            this.par_ch_23.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_7
            // 
            this.par_ch_7.AutoSize = true;
            this.par_ch_7.Enabled = false;
            this.par_ch_7.Location = new System.Drawing.Point(470, 6);
            this.par_ch_7.Name = "par_ch_7";
            this.par_ch_7.Size = new System.Drawing.Size(30, 16);
            this.par_ch_7.TabIndex = 59;
            this.par_ch_7.Text = "7";
            this.par_ch_7.UseVisualStyleBackColor = true;
            this.par_ch_7.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_30
            // 
            this.par_ch_30.AutoSize = true;
            this.par_ch_30.Enabled = false;
            this.par_ch_30.Location = new System.Drawing.Point(759, 28);
            this.par_ch_30.Name = "par_ch_30";
            this.par_ch_30.Size = new System.Drawing.Size(36, 16);
            this.par_ch_30.TabIndex = 82;
            this.par_ch_30.Text = "30";
            this.par_ch_30.UseVisualStyleBackColor = true;
            this.par_ch_30.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_14
            // 
            this.par_ch_14.AutoSize = true;
            this.par_ch_14.Enabled = false;
            this.par_ch_14.Location = new System.Drawing.Point(759, 6);
            this.par_ch_14.Name = "par_ch_14";
            this.par_ch_14.Size = new System.Drawing.Size(36, 16);
            this.par_ch_14.TabIndex = 66;
            this.par_ch_14.Text = "14";
            this.par_ch_14.UseVisualStyleBackColor = true;
            this.par_ch_14.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_22
            // 
            this.par_ch_22.AutoSize = true;
            this.par_ch_22.Enabled = false;
            this.par_ch_22.Location = new System.Drawing.Point(433, 28);
            this.par_ch_22.Name = "par_ch_22";
            this.par_ch_22.Size = new System.Drawing.Size(36, 16);
            this.par_ch_22.TabIndex = 74;
            this.par_ch_22.Text = "22";
            this.par_ch_22.UseVisualStyleBackColor = true;
            this.par_ch_22.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_6
            // 
            this.par_ch_6.AutoSize = true;
            this.par_ch_6.Enabled = false;
            this.par_ch_6.Location = new System.Drawing.Point(433, 6);
            this.par_ch_6.Name = "par_ch_6";
            this.par_ch_6.Size = new System.Drawing.Size(30, 16);
            this.par_ch_6.TabIndex = 58;
            this.par_ch_6.Text = "6";
            this.par_ch_6.UseVisualStyleBackColor = true;
            this.par_ch_6.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_29
            // 
            this.par_ch_29.AutoSize = true;
            this.par_ch_29.Enabled = false;
            this.par_ch_29.Location = new System.Drawing.Point(716, 28);
            this.par_ch_29.Name = "par_ch_29";
            this.par_ch_29.Size = new System.Drawing.Size(36, 16);
            this.par_ch_29.TabIndex = 81;
            this.par_ch_29.Text = "29";
            this.par_ch_29.UseVisualStyleBackColor = true;
            this.par_ch_29.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_13
            // 
            this.par_ch_13.AutoSize = true;
            this.par_ch_13.Enabled = false;
            this.par_ch_13.Location = new System.Drawing.Point(716, 6);
            this.par_ch_13.Name = "par_ch_13";
            this.par_ch_13.Size = new System.Drawing.Size(36, 16);
            this.par_ch_13.TabIndex = 65;
            this.par_ch_13.Text = "13";
            this.par_ch_13.UseVisualStyleBackColor = true;
            this.par_ch_13.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_21
            // 
            this.par_ch_21.AutoSize = true;
            this.par_ch_21.Enabled = false;
            this.par_ch_21.Location = new System.Drawing.Point(396, 28);
            this.par_ch_21.Name = "par_ch_21";
            this.par_ch_21.Size = new System.Drawing.Size(36, 16);
            this.par_ch_21.TabIndex = 73;
            this.par_ch_21.Text = "21";
            this.par_ch_21.UseVisualStyleBackColor = true;
            this.par_ch_21.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_5
            // 
            this.par_ch_5.AutoSize = true;
            this.par_ch_5.Enabled = false;
            this.par_ch_5.Location = new System.Drawing.Point(396, 6);
            this.par_ch_5.Name = "par_ch_5";
            this.par_ch_5.Size = new System.Drawing.Size(30, 16);
            this.par_ch_5.TabIndex = 57;
            this.par_ch_5.Text = "5";
            this.par_ch_5.UseVisualStyleBackColor = true;
            this.par_ch_5.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_28
            // 
            this.par_ch_28.AutoSize = true;
            this.par_ch_28.Enabled = false;
            this.par_ch_28.Location = new System.Drawing.Point(673, 28);
            this.par_ch_28.Name = "par_ch_28";
            this.par_ch_28.Size = new System.Drawing.Size(36, 16);
            this.par_ch_28.TabIndex = 80;
            this.par_ch_28.Text = "28";
            this.par_ch_28.UseVisualStyleBackColor = true;
            this.par_ch_28.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_12
            // 
            this.par_ch_12.AutoSize = true;
            this.par_ch_12.Enabled = false;
            this.par_ch_12.Location = new System.Drawing.Point(673, 6);
            this.par_ch_12.Name = "par_ch_12";
            this.par_ch_12.Size = new System.Drawing.Size(36, 16);
            this.par_ch_12.TabIndex = 64;
            this.par_ch_12.Text = "12";
            this.par_ch_12.UseVisualStyleBackColor = true;
            this.par_ch_12.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_20
            // 
            this.par_ch_20.AutoSize = true;
            this.par_ch_20.Enabled = false;
            this.par_ch_20.Location = new System.Drawing.Point(359, 28);
            this.par_ch_20.Name = "par_ch_20";
            this.par_ch_20.Size = new System.Drawing.Size(36, 16);
            this.par_ch_20.TabIndex = 72;
            this.par_ch_20.Text = "20";
            this.par_ch_20.UseVisualStyleBackColor = true;
            this.par_ch_20.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_4
            // 
            this.par_ch_4.AutoSize = true;
            this.par_ch_4.Enabled = false;
            this.par_ch_4.Location = new System.Drawing.Point(359, 6);
            this.par_ch_4.Name = "par_ch_4";
            this.par_ch_4.Size = new System.Drawing.Size(30, 16);
            this.par_ch_4.TabIndex = 56;
            this.par_ch_4.Text = "4";
            this.par_ch_4.UseVisualStyleBackColor = true;
            this.par_ch_4.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_27
            // 
            this.par_ch_27.AutoSize = true;
            this.par_ch_27.Enabled = false;
            this.par_ch_27.Location = new System.Drawing.Point(630, 28);
            this.par_ch_27.Name = "par_ch_27";
            this.par_ch_27.Size = new System.Drawing.Size(36, 16);
            this.par_ch_27.TabIndex = 79;
            this.par_ch_27.Text = "27";
            this.par_ch_27.UseVisualStyleBackColor = true;
            this.par_ch_27.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_11
            // 
            this.par_ch_11.AutoSize = true;
            this.par_ch_11.Enabled = false;
            this.par_ch_11.Location = new System.Drawing.Point(630, 6);
            this.par_ch_11.Name = "par_ch_11";
            this.par_ch_11.Size = new System.Drawing.Size(36, 16);
            this.par_ch_11.TabIndex = 63;
            this.par_ch_11.Text = "11";
            this.par_ch_11.UseVisualStyleBackColor = true;
            this.par_ch_11.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_19
            // 
            this.par_ch_19.AutoSize = true;
            this.par_ch_19.Enabled = false;
            this.par_ch_19.Location = new System.Drawing.Point(322, 28);
            this.par_ch_19.Name = "par_ch_19";
            this.par_ch_19.Size = new System.Drawing.Size(36, 16);
            this.par_ch_19.TabIndex = 71;
            this.par_ch_19.Text = "19";
            this.par_ch_19.UseVisualStyleBackColor = true;
            this.par_ch_19.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_3
            // 
            this.par_ch_3.AutoSize = true;
            this.par_ch_3.Enabled = false;
            this.par_ch_3.Location = new System.Drawing.Point(322, 6);
            this.par_ch_3.Name = "par_ch_3";
            this.par_ch_3.Size = new System.Drawing.Size(30, 16);
            this.par_ch_3.TabIndex = 55;
            this.par_ch_3.Text = "3";
            this.par_ch_3.UseVisualStyleBackColor = true;
            this.par_ch_3.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_26
            // 
            this.par_ch_26.AutoSize = true;
            this.par_ch_26.Enabled = false;
            this.par_ch_26.Location = new System.Drawing.Point(587, 28);
            this.par_ch_26.Name = "par_ch_26";
            this.par_ch_26.Size = new System.Drawing.Size(36, 16);
            this.par_ch_26.TabIndex = 78;
            this.par_ch_26.Text = "26";
            this.par_ch_26.UseVisualStyleBackColor = true;
            this.par_ch_26.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_10
            // 
            this.par_ch_10.AutoSize = true;
            this.par_ch_10.Enabled = false;
            this.par_ch_10.Location = new System.Drawing.Point(587, 6);
            this.par_ch_10.Name = "par_ch_10";
            this.par_ch_10.Size = new System.Drawing.Size(36, 16);
            this.par_ch_10.TabIndex = 62;
            this.par_ch_10.Text = "10";
            this.par_ch_10.UseVisualStyleBackColor = true;
            this.par_ch_10.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_25
            // 
            this.par_ch_25.AutoSize = true;
            this.par_ch_25.Enabled = false;
            this.par_ch_25.Location = new System.Drawing.Point(544, 28);
            this.par_ch_25.Name = "par_ch_25";
            this.par_ch_25.Size = new System.Drawing.Size(36, 16);
            this.par_ch_25.TabIndex = 77;
            this.par_ch_25.Text = "25";
            this.par_ch_25.UseVisualStyleBackColor = true;
            this.par_ch_25.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_9
            // 
            this.par_ch_9.AutoSize = true;
            this.par_ch_9.Enabled = false;
            this.par_ch_9.Location = new System.Drawing.Point(544, 6);
            this.par_ch_9.Name = "par_ch_9";
            this.par_ch_9.Size = new System.Drawing.Size(30, 16);
            this.par_ch_9.TabIndex = 61;
            this.par_ch_9.Text = "9";
            this.par_ch_9.UseVisualStyleBackColor = true;
            this.par_ch_9.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_18
            // 
            this.par_ch_18.AutoSize = true;
            this.par_ch_18.Enabled = false;
            this.par_ch_18.Location = new System.Drawing.Point(285, 28);
            this.par_ch_18.Name = "par_ch_18";
            this.par_ch_18.Size = new System.Drawing.Size(36, 16);
            this.par_ch_18.TabIndex = 70;
            this.par_ch_18.Text = "18";
            this.par_ch_18.UseVisualStyleBackColor = true;
            this.par_ch_18.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_24
            // 
            this.par_ch_24.AutoSize = true;
            this.par_ch_24.Enabled = false;
            this.par_ch_24.Location = new System.Drawing.Point(507, 28);
            this.par_ch_24.Name = "par_ch_24";
            this.par_ch_24.Size = new System.Drawing.Size(36, 16);
            this.par_ch_24.TabIndex = 76;
            this.par_ch_24.Text = "24";
            this.par_ch_24.UseVisualStyleBackColor = true;
            this.par_ch_24.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_2
            // 
            this.par_ch_2.AutoSize = true;
            this.par_ch_2.Enabled = false;
            this.par_ch_2.Location = new System.Drawing.Point(285, 6);
            this.par_ch_2.Name = "par_ch_2";
            this.par_ch_2.Size = new System.Drawing.Size(30, 16);
            this.par_ch_2.TabIndex = 54;
            this.par_ch_2.Text = "2";
            this.par_ch_2.UseVisualStyleBackColor = true;
            this.par_ch_2.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_17
            // 
            this.par_ch_17.AutoSize = true;
            this.par_ch_17.Enabled = false;
            this.par_ch_17.Location = new System.Drawing.Point(248, 28);
            this.par_ch_17.Name = "par_ch_17";
            this.par_ch_17.Size = new System.Drawing.Size(36, 16);
            this.par_ch_17.TabIndex = 69;
            this.par_ch_17.Text = "17";
            this.par_ch_17.UseVisualStyleBackColor = true;
            this.par_ch_17.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_8
            // 
            this.par_ch_8.AutoSize = true;
            this.par_ch_8.Enabled = false;
            this.par_ch_8.Location = new System.Drawing.Point(507, 6);
            this.par_ch_8.Name = "par_ch_8";
            this.par_ch_8.Size = new System.Drawing.Size(30, 16);
            this.par_ch_8.TabIndex = 60;
            this.par_ch_8.Text = "8";
            this.par_ch_8.UseVisualStyleBackColor = true;
            this.par_ch_8.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_16
            // 
            this.par_ch_16.AutoSize = true;
            this.par_ch_16.Enabled = false;
            this.par_ch_16.Location = new System.Drawing.Point(211, 28);
            this.par_ch_16.Name = "par_ch_16";
            this.par_ch_16.Size = new System.Drawing.Size(36, 16);
            this.par_ch_16.TabIndex = 68;
            this.par_ch_16.Text = "16";
            this.par_ch_16.UseVisualStyleBackColor = true;
            this.par_ch_16.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_1
            // 
            this.par_ch_1.AutoSize = true;
            this.par_ch_1.Enabled = false;
            this.par_ch_1.Location = new System.Drawing.Point(248, 6);
            this.par_ch_1.Name = "par_ch_1";
            this.par_ch_1.Size = new System.Drawing.Size(30, 16);
            this.par_ch_1.TabIndex = 53;
            this.par_ch_1.Text = "1";
            this.par_ch_1.UseVisualStyleBackColor = true;
            this.par_ch_1.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // par_ch_0
            // 
            this.par_ch_0.AutoSize = true;
            this.par_ch_0.Enabled = false;
            this.par_ch_0.Location = new System.Drawing.Point(211, 6);
            this.par_ch_0.Name = "par_ch_0";
            this.par_ch_0.Size = new System.Drawing.Size(30, 16);
            this.par_ch_0.TabIndex = 52;
            this.par_ch_0.Text = "0";
            this.par_ch_0.UseVisualStyleBackColor = true;
            this.par_ch_0.CheckedChanged += new System.EventHandler(this.chkChange);
            // 
            // panel_bottom
            // 
            this.panel_bottom.AutoScroll = true;
            this.panel_bottom.Controls.Add(this.chartControl2);
            this.panel_bottom.Controls.Add(this.chartControl1);
            this.panel_bottom.Controls.Add(this.waveFormGen);
            this.panel_bottom.Location = new System.Drawing.Point(51, 236);
            this.panel_bottom.Margin = new System.Windows.Forms.Padding(2);
            this.panel_bottom.Name = "panel_bottom";
            this.panel_bottom.Size = new System.Drawing.Size(821, 343);
            this.panel_bottom.TabIndex = 55;
            // 
            // chartControl2
            // 
            this.chartControl2.CrosshairOptions.ArgumentLineColor = System.Drawing.Color.Yellow;
            this.chartControl2.CrosshairOptions.CrosshairLabelTextOptions.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            this.chartControl2.CrosshairOptions.ShowArgumentLabels = true;
            this.chartControl2.CrosshairOptions.ShowValueLabels = true;
            this.chartControl2.CrosshairOptions.ShowValueLine = true;
            this.chartControl2.DataBindings = null;
            swiftPlotDiagram1.AxisX.GridLines.Visible = true;
            swiftPlotDiagram1.AxisX.Label.TextPattern = "{A:mm:ss}";
            swiftPlotDiagram1.AxisX.Title.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            swiftPlotDiagram1.AxisX.Title.Text = "速度反馈值";
            swiftPlotDiagram1.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            swiftPlotDiagram1.AxisX.VisibleInPanesSerializable = "-1";
            swiftPlotDiagram1.AxisY.Interlaced = true;
            swiftPlotDiagram1.AxisY.Label.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            swiftPlotDiagram1.AxisY.MinorCount = 5;
            swiftPlotDiagram1.AxisY.Title.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            swiftPlotDiagram1.AxisY.Title.Text = "电机母线平均电流值";
            swiftPlotDiagram1.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            swiftPlotDiagram1.AxisY.VisibleInPanesSerializable = "-1";
            swiftPlotDiagram1.AxisY.WholeRange.AlwaysShowZeroLevel = false;
            swiftPlotDiagram1.EnableAxisXScrolling = true;
            swiftPlotDiagram1.EnableAxisXZooming = true;
            swiftPlotDiagram1.EnableAxisYScrolling = true;
            swiftPlotDiagram1.EnableAxisYZooming = true;
            swiftPlotDiagram1.Margins.Right = 15;
            this.chartControl2.Diagram = swiftPlotDiagram1;
            this.chartControl2.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Left;
            this.chartControl2.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.TopOutside;
            this.chartControl2.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chartControl2.Legend.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            this.chartControl2.Legend.MarkerSize = new System.Drawing.Size(10, 10);
            this.chartControl2.Legend.Name = "Default Legend";
            this.chartControl2.Location = new System.Drawing.Point(412, 35);
            this.chartControl2.Name = "chartControl2";
            series1.Name = "Series 1";
            series1.View = swiftPlotSeriesView1;
            this.chartControl2.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series1};
            this.chartControl2.Size = new System.Drawing.Size(295, 159);
            this.chartControl2.TabIndex = 53;
            this.chartControl2.Scroll += new DevExpress.XtraCharts.ChartScrollEventHandler(this.chartControl2_Scroll);
            this.chartControl2.Zoom += new DevExpress.XtraCharts.ChartZoomEventHandler(this.chartControl2_Zoom);
            this.chartControl2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chartControl2_MouseClick);
            // 
            // chartControl1
            // 
            this.chartControl1.CrosshairOptions.ArgumentLineColor = System.Drawing.Color.Yellow;
            this.chartControl1.CrosshairOptions.CrosshairLabelTextOptions.EnableAntialiasing = DevExpress.Utils.DefaultBoolean.True;
            this.chartControl1.CrosshairOptions.ShowArgumentLabels = true;
            this.chartControl1.CrosshairOptions.ShowValueLabels = true;
            this.chartControl1.CrosshairOptions.ShowValueLine = true;
            this.chartControl1.DataBindings = null;
            swiftPlotDiagram2.AxisX.GridLines.Visible = true;
            swiftPlotDiagram2.AxisX.Label.TextPattern = "{A:mm:ss}";
            swiftPlotDiagram2.AxisX.Title.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            swiftPlotDiagram2.AxisX.Title.Text = "速度反馈值";
            swiftPlotDiagram2.AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            swiftPlotDiagram2.AxisX.VisibleInPanesSerializable = "-1";
            swiftPlotDiagram2.AxisY.Interlaced = true;
            swiftPlotDiagram2.AxisY.Label.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            swiftPlotDiagram2.AxisY.MinorCount = 5;
            swiftPlotDiagram2.AxisY.Title.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            swiftPlotDiagram2.AxisY.Title.Text = "电机母线平均电流值";
            swiftPlotDiagram2.AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            swiftPlotDiagram2.AxisY.VisibleInPanesSerializable = "-1";
            swiftPlotDiagram2.AxisY.WholeRange.AlwaysShowZeroLevel = false;
            swiftPlotDiagram2.EnableAxisXScrolling = true;
            swiftPlotDiagram2.EnableAxisXZooming = true;
            swiftPlotDiagram2.EnableAxisYScrolling = true;
            swiftPlotDiagram2.EnableAxisYZooming = true;
            swiftPlotDiagram2.Margins.Right = 15;
            this.chartControl1.Diagram = swiftPlotDiagram2;
            this.chartControl1.Legend.AlignmentHorizontal = DevExpress.XtraCharts.LegendAlignmentHorizontal.Left;
            this.chartControl1.Legend.AlignmentVertical = DevExpress.XtraCharts.LegendAlignmentVertical.TopOutside;
            this.chartControl1.Legend.Direction = DevExpress.XtraCharts.LegendDirection.LeftToRight;
            this.chartControl1.Legend.FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            this.chartControl1.Legend.MarkerSize = new System.Drawing.Size(10, 10);
            this.chartControl1.Legend.Name = "Default Legend";
            this.chartControl1.Location = new System.Drawing.Point(76, 35);
            this.chartControl1.Name = "chartControl1";
            series2.Name = "Series 1";
            series2.View = swiftPlotSeriesView2;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[] {
        series2};
            this.chartControl1.Size = new System.Drawing.Size(295, 159);
            this.chartControl1.TabIndex = 52;
            this.chartControl1.Scroll += new DevExpress.XtraCharts.ChartScrollEventHandler(this.chartControl1_Scroll);
            this.chartControl1.Zoom += new DevExpress.XtraCharts.ChartZoomEventHandler(this.chartControl1_Zoom);
            this.chartControl1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chartControl1_MouseClick);
            // 
            // waveFormGen
            // 
            this.waveFormGen.IWD = 2;
            this.waveFormGen.IX_ED = 400;
            this.waveFormGen.IX_ST = 0;
            this.waveFormGen.IY_ED = 10;
            this.waveFormGen.IY_ST = 0;
            this.waveFormGen.Location = new System.Drawing.Point(505, 219);
            this.waveFormGen.Margin = new System.Windows.Forms.Padding(4);
            this.waveFormGen.Name = "waveFormGen";
            this.waveFormGen.Size = new System.Drawing.Size(316, 124);
            this.waveFormGen.TabIndex = 4;
            this.waveFormGen.Paint += new System.Windows.Forms.PaintEventHandler(this.waveFormGen_Paint);
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.wave_lab_Interval);
            this.panel_top.Controls.Add(this.wave_lab_TKInfor);
            this.panel_top.Controls.Add(this.cmb_TimeInt);
            this.panel_top.Controls.Add(this.wave_btn_StartStop);
            this.panel_top.Controls.Add(this.wave_btn_Export);
            this.panel_top.Controls.Add(this.wave_btn_Clear);
            this.panel_top.Controls.Add(this.cmb_Infor);
            this.panel_top.Controls.Add(this.wave_lab_WaveType);
            this.panel_top.Controls.Add(this.par_Lab_SelChannel);
            this.panel_top.Controls.Add(this.par_chk_allSelect);
            this.panel_top.Controls.Add(this.par_chk_reSelect);
            this.panel_top.Location = new System.Drawing.Point(3, 3);
            this.panel_top.Margin = new System.Windows.Forms.Padding(2);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new System.Drawing.Size(911, 79);
            this.panel_top.TabIndex = 54;
            // 
            // wave_lab_Interval
            // 
            this.wave_lab_Interval.Location = new System.Drawing.Point(389, 11);
            this.wave_lab_Interval.Name = "wave_lab_Interval";
            this.wave_lab_Interval.Size = new System.Drawing.Size(89, 23);
            this.wave_lab_Interval.TabIndex = 2;
            this.wave_lab_Interval.Text = "刷新时间(ms)";
            this.wave_lab_Interval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // wave_lab_TKInfor
            // 
            this.wave_lab_TKInfor.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.wave_lab_TKInfor.Location = new System.Drawing.Point(6, 10);
            this.wave_lab_TKInfor.Name = "wave_lab_TKInfor";
            this.wave_lab_TKInfor.Size = new System.Drawing.Size(100, 23);
            this.wave_lab_TKInfor.TabIndex = 0;
            this.wave_lab_TKInfor.Text = "单通道调试";
            this.wave_lab_TKInfor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmb_TimeInt
            // 
            this.cmb_TimeInt.FormattingEnabled = true;
            this.cmb_TimeInt.Items.AddRange(new object[] {
            "10",
            "20",
            "30",
            "40",
            "50",
            "100"});
            this.cmb_TimeInt.Location = new System.Drawing.Point(482, 13);
            this.cmb_TimeInt.Name = "cmb_TimeInt";
            this.cmb_TimeInt.Size = new System.Drawing.Size(71, 20);
            this.cmb_TimeInt.TabIndex = 53;
            this.cmb_TimeInt.Text = "10";
            this.cmb_TimeInt.TextChanged += new System.EventHandler(this.cmb_TimeInt_TextChanged);
            // 
            // wave_btn_StartStop
            // 
            this.wave_btn_StartStop.Location = new System.Drawing.Point(581, 11);
            this.wave_btn_StartStop.Name = "wave_btn_StartStop";
            this.wave_btn_StartStop.Size = new System.Drawing.Size(95, 23);
            this.wave_btn_StartStop.TabIndex = 1;
            this.wave_btn_StartStop.Text = "启动";
            this.wave_btn_StartStop.UseVisualStyleBackColor = true;
            this.wave_btn_StartStop.Click += new System.EventHandler(this.wave_btn_StartStop_Click);
            this.wave_btn_StartStop.MouseEnter += new System.EventHandler(this.wave_btn_StartStop_MouseEnter);
            this.wave_btn_StartStop.MouseLeave += new System.EventHandler(this.wave_btn_StartStop_MouseLeave);
            // 
            // wave_btn_Export
            // 
            this.wave_btn_Export.Location = new System.Drawing.Point(795, 11);
            this.wave_btn_Export.Name = "wave_btn_Export";
            this.wave_btn_Export.Size = new System.Drawing.Size(95, 23);
            this.wave_btn_Export.TabIndex = 1;
            this.wave_btn_Export.Text = "导出数据";
            this.wave_btn_Export.UseVisualStyleBackColor = true;
            this.wave_btn_Export.Click += new System.EventHandler(this.wave_btn_Export_Click);
            // 
            // wave_btn_Clear
            // 
            this.wave_btn_Clear.Location = new System.Drawing.Point(688, 11);
            this.wave_btn_Clear.Name = "wave_btn_Clear";
            this.wave_btn_Clear.Size = new System.Drawing.Size(95, 23);
            this.wave_btn_Clear.TabIndex = 1;
            this.wave_btn_Clear.Text = "清空";
            this.wave_btn_Clear.UseVisualStyleBackColor = true;
            this.wave_btn_Clear.Click += new System.EventHandler(this.wave_btn_Clear_Click);
            // 
            // cmb_Infor
            // 
            this.cmb_Infor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Infor.FormattingEnabled = true;
            this.cmb_Infor.Location = new System.Drawing.Point(283, 13);
            this.cmb_Infor.Name = "cmb_Infor";
            this.cmb_Infor.Size = new System.Drawing.Size(100, 20);
            this.cmb_Infor.TabIndex = 3;
            this.cmb_Infor.SelectedIndexChanged += new System.EventHandler(this.cmbChange);
            // 
            // wave_lab_WaveType
            // 
            this.wave_lab_WaveType.Location = new System.Drawing.Point(177, 11);
            this.wave_lab_WaveType.Name = "wave_lab_WaveType";
            this.wave_lab_WaveType.Size = new System.Drawing.Size(100, 23);
            this.wave_lab_WaveType.TabIndex = 2;
            this.wave_lab_WaveType.Text = "图形类型";
            this.wave_lab_WaveType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // par_Lab_SelChannel
            // 
            this.par_Lab_SelChannel.Location = new System.Drawing.Point(7, 34);
            this.par_Lab_SelChannel.Name = "par_Lab_SelChannel";
            this.par_Lab_SelChannel.Size = new System.Drawing.Size(75, 23);
            this.par_Lab_SelChannel.TabIndex = 49;
            this.par_Lab_SelChannel.Text = "通道选择";
            this.par_Lab_SelChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // par_chk_allSelect
            // 
            this.par_chk_allSelect.AutoSize = true;
            this.par_chk_allSelect.Location = new System.Drawing.Point(9, 61);
            this.par_chk_allSelect.Name = "par_chk_allSelect";
            this.par_chk_allSelect.Size = new System.Drawing.Size(48, 16);
            this.par_chk_allSelect.TabIndex = 50;
            this.par_chk_allSelect.Text = "全选";
            this.par_chk_allSelect.UseVisualStyleBackColor = true;
            this.par_chk_allSelect.CheckedChanged += new System.EventHandler(this.par_chk_allSelect_CheckedChanged);
            // 
            // par_chk_reSelect
            // 
            this.par_chk_reSelect.AutoSize = true;
            this.par_chk_reSelect.Location = new System.Drawing.Point(58, 61);
            this.par_chk_reSelect.Name = "par_chk_reSelect";
            this.par_chk_reSelect.Size = new System.Drawing.Size(48, 16);
            this.par_chk_reSelect.TabIndex = 51;
            this.par_chk_reSelect.Text = "反选";
            this.par_chk_reSelect.UseVisualStyleBackColor = true;
            this.par_chk_reSelect.CheckedChanged += new System.EventHandler(this.par_chk_reSelect_CheckedChanged);
            // 
            // wave_tabPage_DataList
            // 
            this.wave_tabPage_DataList.BackColor = System.Drawing.Color.White;
            this.wave_tabPage_DataList.Controls.Add(this.dataGV_DataList);
            this.wave_tabPage_DataList.Controls.Add(this.panel2);
            this.wave_tabPage_DataList.Location = new System.Drawing.Point(4, 22);
            this.wave_tabPage_DataList.Name = "wave_tabPage_DataList";
            this.wave_tabPage_DataList.Padding = new System.Windows.Forms.Padding(3);
            this.wave_tabPage_DataList.Size = new System.Drawing.Size(915, 779);
            this.wave_tabPage_DataList.TabIndex = 1;
            this.wave_tabPage_DataList.Text = "数据列表";
            // 
            // dataGV_DataList
            // 
            this.dataGV_DataList.AllowUserToAddRows = false;
            this.dataGV_DataList.BackgroundColor = System.Drawing.Color.White;
            this.dataGV_DataList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGV_DataList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGV_DataList.Location = new System.Drawing.Point(3, 31);
            this.dataGV_DataList.Name = "dataGV_DataList";
            this.dataGV_DataList.RowTemplate.Height = 23;
            this.dataGV_DataList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGV_DataList.Size = new System.Drawing.Size(909, 745);
            this.dataGV_DataList.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chk_Diff);
            this.panel2.Controls.Add(this.chk_BaseLine);
            this.panel2.Controls.Add(this.chk_RawData);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(909, 28);
            this.panel2.TabIndex = 0;
            // 
            // chk_Diff
            // 
            this.chk_Diff.AutoSize = true;
            this.chk_Diff.Checked = true;
            this.chk_Diff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_Diff.Location = new System.Drawing.Point(205, 6);
            this.chk_Diff.Name = "chk_Diff";
            this.chk_Diff.Size = new System.Drawing.Size(48, 16);
            this.chk_Diff.TabIndex = 0;
            this.chk_Diff.Text = "Diff";
            this.chk_Diff.UseVisualStyleBackColor = true;
            this.chk_Diff.CheckedChanged += new System.EventHandler(this.chk_Diff_CheckedChanged);
            // 
            // chk_BaseLine
            // 
            this.chk_BaseLine.AutoSize = true;
            this.chk_BaseLine.Checked = true;
            this.chk_BaseLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_BaseLine.Location = new System.Drawing.Point(106, 6);
            this.chk_BaseLine.Name = "chk_BaseLine";
            this.chk_BaseLine.Size = new System.Drawing.Size(72, 16);
            this.chk_BaseLine.TabIndex = 0;
            this.chk_BaseLine.Text = "BaseLine";
            this.chk_BaseLine.UseVisualStyleBackColor = true;
            this.chk_BaseLine.CheckedChanged += new System.EventHandler(this.chk_BaseLine_CheckedChanged);
            // 
            // chk_RawData
            // 
            this.chk_RawData.AutoSize = true;
            this.chk_RawData.Checked = true;
            this.chk_RawData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_RawData.Location = new System.Drawing.Point(15, 7);
            this.chk_RawData.Name = "chk_RawData";
            this.chk_RawData.Size = new System.Drawing.Size(66, 16);
            this.chk_RawData.TabIndex = 0;
            this.chk_RawData.Text = "RawData";
            this.chk_RawData.UseVisualStyleBackColor = true;
            this.chk_RawData.CheckedChanged += new System.EventHandler(this.chk_RawData_CheckedChanged);
            // 
            // timer_Test
            // 
            this.timer_Test.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileName = "Touch_key_data.CSV";
            this.saveFileDialog.Filter = "CSV File(*.CSV)|*.CSV";
            // 
            // WaveDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(923, 805);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WaveDataForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "波形和数据";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WaveDataForm_FormClosed);
            this.Load += new System.EventHandler(this.WaveDataForm_Load);
            this.Shown += new System.EventHandler(this.WaveDataForm_Shown);
            this.Resize += new System.EventHandler(this.WaveDataForm_Resize);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.wave_tabPage_Wave.ResumeLayout(false);
            this.panel_Par_Channel.ResumeLayout(false);
            this.panel_Par_Channel.PerformLayout();
            this.panel_bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(swiftPlotDiagram1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotSeriesView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotDiagram2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(swiftPlotSeriesView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(series2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            this.panel_top.ResumeLayout(false);
            this.panel_top.PerformLayout();
            this.wave_tabPage_DataList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_DataList)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage wave_tabPage_Wave;
        private System.Windows.Forms.ComboBox cmb_Infor;
        private System.Windows.Forms.Label wave_lab_WaveType;
        private System.Windows.Forms.Button wave_btn_Export;
        private System.Windows.Forms.Button wave_btn_StartStop;
        private System.Windows.Forms.Label wave_lab_TKInfor;
        private System.Windows.Forms.TabPage wave_tabPage_DataList;
        private WaveForm.WaveFormGen waveFormGen;
        private System.Windows.Forms.Panel panel_Par_Channel;

        private System.Windows.Forms.CheckBox par_chk_reSelect;
        private System.Windows.Forms.CheckBox par_ch_31;
        private System.Windows.Forms.CheckBox par_ch_15;
        private System.Windows.Forms.CheckBox par_ch_23;
        private System.Windows.Forms.CheckBox par_ch_7;
        private System.Windows.Forms.CheckBox par_ch_30;
        private System.Windows.Forms.CheckBox par_ch_14;
        private System.Windows.Forms.CheckBox par_ch_22;
        private System.Windows.Forms.CheckBox par_ch_6;
        private System.Windows.Forms.CheckBox par_ch_29;
        private System.Windows.Forms.CheckBox par_ch_13;
        private System.Windows.Forms.CheckBox par_ch_21;
        private System.Windows.Forms.CheckBox par_ch_5;
        private System.Windows.Forms.CheckBox par_ch_28;
        private System.Windows.Forms.CheckBox par_ch_12;
        private System.Windows.Forms.CheckBox par_ch_20;
        private System.Windows.Forms.CheckBox par_ch_4;
        private System.Windows.Forms.CheckBox par_ch_27;
        private System.Windows.Forms.CheckBox par_ch_11;
        private System.Windows.Forms.CheckBox par_ch_19;
        private System.Windows.Forms.CheckBox par_ch_3;
        private System.Windows.Forms.CheckBox par_ch_26;
        private System.Windows.Forms.CheckBox par_ch_10;
        private System.Windows.Forms.CheckBox par_ch_25;
        private System.Windows.Forms.CheckBox par_ch_9;
        private System.Windows.Forms.CheckBox par_ch_18;
        private System.Windows.Forms.CheckBox par_ch_24;
        private System.Windows.Forms.CheckBox par_ch_2;
        private System.Windows.Forms.CheckBox par_ch_17;
        private System.Windows.Forms.CheckBox par_ch_8;
        private System.Windows.Forms.CheckBox par_ch_16;
        private System.Windows.Forms.CheckBox par_ch_1;
        private System.Windows.Forms.CheckBox par_ch_0;
        private System.Windows.Forms.CheckBox par_chk_allSelect;
        private System.Windows.Forms.Label par_Lab_SelChannel;
        private System.Windows.Forms.DataGridView dataGV_DataList;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Timer timer_Test;
        private System.Windows.Forms.Button wave_btn_Clear;
        private System.Windows.Forms.ComboBox cmb_TimeInt;
        private System.Windows.Forms.Label wave_lab_Interval;        
        private System.Windows.Forms.SaveFileDialog saveFileDialog;

        private System.Windows.Forms.CheckBox chk_Diff;
        private System.Windows.Forms.CheckBox chk_BaseLine;
        private System.Windows.Forms.CheckBox chk_RawData;
        private System.Windows.Forms.CheckBox par_ch_47;
        private System.Windows.Forms.CheckBox par_ch_39;
        private System.Windows.Forms.CheckBox par_ch_46;
        private System.Windows.Forms.CheckBox par_ch_38;
        private System.Windows.Forms.CheckBox par_ch_45;
        private System.Windows.Forms.CheckBox par_ch_37;
        private System.Windows.Forms.CheckBox par_ch_44;
        private System.Windows.Forms.CheckBox par_ch_36;
        private System.Windows.Forms.CheckBox par_ch_43;
        private System.Windows.Forms.CheckBox par_ch_35;
        private System.Windows.Forms.CheckBox par_ch_42;
        private System.Windows.Forms.CheckBox par_ch_41;
        private System.Windows.Forms.CheckBox par_ch_34;
        private System.Windows.Forms.CheckBox par_ch_40;
        private System.Windows.Forms.CheckBox par_ch_33;
        private System.Windows.Forms.CheckBox par_ch_32;
        private System.Windows.Forms.Panel panel_bottom;
        private System.Windows.Forms.Panel panel_top;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private DevExpress.XtraCharts.ChartControl chartControl2;
        private System.Windows.Forms.ToolTip toolTip_OperationDesc;
        private System.Windows.Forms.Panel panel_showbtnstatus;
    }
}
