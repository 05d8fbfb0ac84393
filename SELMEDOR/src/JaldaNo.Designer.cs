namespace SELMEDOR
{
    partial class JaldaNo
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ms_pin = new System.Windows.Forms.MenuStrip();
            this.MenuItemM_Update = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_UpdateMCU = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemM_Language = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ChinaSimple = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ChinaFT = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_English = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemM_About = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_About = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.滑条测试ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grp_par = new System.Windows.Forms.GroupBox();
            this.par_chk_allSelect = new System.Windows.Forms.CheckBox();
            this.par_chk_reSelect = new System.Windows.Forms.CheckBox();
            this.btn_pinTochannel = new System.Windows.Forms.Button();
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
            this.panel_Par_Par = new System.Windows.Forms.Panel();
            this.par_lab_13 = new System.Windows.Forms.Label();
            this.par_lab_8 = new System.Windows.Forms.Label();
            this.par_lab_3 = new System.Windows.Forms.Label();
            this.par_lab_12 = new System.Windows.Forms.Label();
            this.par_lab_7 = new System.Windows.Forms.Label();
            this.par_lab_2 = new System.Windows.Forms.Label();
            this.par_lab_11 = new System.Windows.Forms.Label();
            this.par_lab_10 = new System.Windows.Forms.Label();
            this.par_lab_6 = new System.Windows.Forms.Label();
            this.par_lab_5 = new System.Windows.Forms.Label();
            this.par_lab_9 = new System.Windows.Forms.Label();
            this.par_lab_1 = new System.Windows.Forms.Label();
            this.par_lab_4 = new System.Windows.Forms.Label();
            this.par_cmb_13 = new System.Windows.Forms.ComboBox();
            this.par_lab_0 = new System.Windows.Forms.Label();
            this.par_cmb_8 = new System.Windows.Forms.ComboBox();
            this.par_cmb_12 = new System.Windows.Forms.ComboBox();
            this.par_lab_IC = new System.Windows.Forms.Label();
            this.par_cmb_7 = new System.Windows.Forms.ComboBox();
            this.par_cmb_11 = new System.Windows.Forms.ComboBox();
            this.par_cmb_3 = new System.Windows.Forms.ComboBox();
            this.par_cmb_6 = new System.Windows.Forms.ComboBox();
            this.par_cmb_10 = new System.Windows.Forms.ComboBox();
            this.par_cmb_2 = new System.Windows.Forms.ComboBox();
            this.par_cmb_5 = new System.Windows.Forms.ComboBox();
            this.par_cmb_9 = new System.Windows.Forms.ComboBox();
            this.par_cmb_1 = new System.Windows.Forms.ComboBox();
            this.par_cmb_4 = new System.Windows.Forms.ComboBox();
            this.par_cmb_0 = new System.Windows.Forms.ComboBox();
            this.par_cmb_IC = new System.Windows.Forms.ComboBox();
            this.par_btn_LockChannel = new System.Windows.Forms.Button();
            this.par_btn_Output = new System.Windows.Forms.Button();
            this.par_btn_Input = new System.Windows.Forms.Button();
            this.par_Lab_ParSet = new System.Windows.Forms.Label();
            this.grp_AJZD_Main = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grp_AJZD_Bottom = new System.Windows.Forms.GroupBox();
            this.btn_key_slider_test = new System.Windows.Forms.Button();
            this.aj_Lab_AdjSchemeInformation = new System.Windows.Forms.Label();
            this.aj_Lab_TestResultInformation = new System.Windows.Forms.Label();
            this.aj_btn_WaveForm = new System.Windows.Forms.Button();
            this.aj_Lab_AdjScheme = new System.Windows.Forms.Label();
            this.aj_Lab_TestResult = new System.Windows.Forms.Label();
            this.aj_btn_StartStop = new System.Windows.Forms.Button();
            this.aj_btn_OutputConfig = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grp_AJZD_Main_Right = new System.Windows.Forms.GroupBox();
            this.grp_AJZD_Main_Left = new System.Windows.Forms.GroupBox();
            this.aj_lab_Curr = new System.Windows.Forms.Label();
            this.aj_lab_Information = new System.Windows.Forms.Label();
            this.aj_lab_CurrTd = new System.Windows.Forms.Label();
            this.aj_Lab_ajTest = new System.Windows.Forms.Label();
            this.grp_ChannelTest = new System.Windows.Forms.GroupBox();
            this.td_Lab_tdTest = new System.Windows.Forms.Label();
            this.dataGV_ChannelTest = new System.Windows.Forms.DataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.td_chk_13 = new System.Windows.Forms.CheckBox();
            this.td_chk_12 = new System.Windows.Forms.CheckBox();
            this.td_chk_0 = new System.Windows.Forms.CheckBox();
            this.td_chk_5 = new System.Windows.Forms.CheckBox();
            this.td_chk_1 = new System.Windows.Forms.CheckBox();
            this.td_chk_6 = new System.Windows.Forms.CheckBox();
            this.td_chk_8 = new System.Windows.Forms.CheckBox();
            this.td_chk_4 = new System.Windows.Forms.CheckBox();
            this.td_chk_2 = new System.Windows.Forms.CheckBox();
            this.td_chk_11 = new System.Windows.Forms.CheckBox();
            this.td_chk_9 = new System.Windows.Forms.CheckBox();
            this.td_chk_3 = new System.Windows.Forms.CheckBox();
            this.td_chk_7 = new System.Windows.Forms.CheckBox();
            this.td_chk_10 = new System.Windows.Forms.CheckBox();
            this.panel_ChannelStatus = new System.Windows.Forms.Panel();
            this.timer_Status = new System.Windows.Forms.Timer(this.components);
            this.openParFile = new System.Windows.Forms.OpenFileDialog();
            this.saveParFile = new System.Windows.Forms.SaveFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tip_hander = new System.Windows.Forms.ToolTip(this.components);
            this.ms_pin.SuspendLayout();
            this.grp_par.SuspendLayout();
            this.panel_Par_Channel.SuspendLayout();
            this.panel_Par_Par.SuspendLayout();
            this.grp_AJZD_Main.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grp_AJZD_Bottom.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grp_AJZD_Main_Left.SuspendLayout();
            this.grp_ChannelTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_ChannelTest)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ms_pin
            // 
            this.ms_pin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemM_Update,
            this.MenuItemM_Language,
            this.MenuItemM_About});
            this.ms_pin.Location = new System.Drawing.Point(0, 0);
            this.ms_pin.Name = "ms_pin";
            this.ms_pin.Size = new System.Drawing.Size(1399, 25);
            this.ms_pin.TabIndex = 0;
            this.ms_pin.Text = "芯片管脚图";
            this.ms_pin.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ms_pin_ItemClicked);
            // 
            // MenuItemM_Update
            // 
            this.MenuItemM_Update.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_UpdateMCU});
            this.MenuItemM_Update.Name = "MenuItemM_Update";
            this.MenuItemM_Update.Size = new System.Drawing.Size(65, 21);
            this.MenuItemM_Update.Text = " 升级(&U)";
            this.MenuItemM_Update.Click += new System.EventHandler(this.菜单TESTToolStripMenuItem_Click);
            // 
            // MenuItem_UpdateMCU
            // 
            this.MenuItem_UpdateMCU.Name = "MenuItem_UpdateMCU";
            this.MenuItem_UpdateMCU.Size = new System.Drawing.Size(141, 22);
            this.MenuItem_UpdateMCU.Text = "升级MCU库";
            this.MenuItem_UpdateMCU.Click += new System.EventHandler(this.MenuItem_UpdateMCU_Click);
            // 
            // MenuItemM_Language
            // 
            this.MenuItemM_Language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_ChinaSimple,
            this.MenuItem_ChinaFT,
            this.MenuItem_English});
            this.MenuItemM_Language.Name = "MenuItemM_Language";
            this.MenuItemM_Language.Size = new System.Drawing.Size(58, 21);
            this.MenuItemM_Language.Text = "语言(&L)";
            // 
            // MenuItem_ChinaSimple
            // 
            this.MenuItem_ChinaSimple.Name = "MenuItem_ChinaSimple";
            this.MenuItem_ChinaSimple.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ChinaSimple.Text = "中文简体";
            this.MenuItem_ChinaSimple.Click += new System.EventHandler(this.MenuItem_ChinaSimple_Click);
            // 
            // MenuItem_ChinaFT
            // 
            this.MenuItem_ChinaFT.Name = "MenuItem_ChinaFT";
            this.MenuItem_ChinaFT.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_ChinaFT.Text = "繁体中文";
            this.MenuItem_ChinaFT.Click += new System.EventHandler(this.MenuItem_ChinaFT_Click);
            // 
            // MenuItem_English
            // 
            this.MenuItem_English.Name = "MenuItem_English";
            this.MenuItem_English.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_English.Text = "英文";
            this.MenuItem_English.Click += new System.EventHandler(this.MenuItem_English_Click);
            // 
            // MenuItemM_About
            // 
            this.MenuItemM_About.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Help,
            this.MenuItem_About,
            this.testToolStripMenuItem,
            this.testToolStripMenuItem1,
            this.testMenuToolStripMenuItem});
            this.MenuItemM_About.Name = "MenuItemM_About";
            this.MenuItemM_About.Size = new System.Drawing.Size(60, 21);
            this.MenuItemM_About.Text = "关于(&A)";
            this.MenuItemM_About.Click += new System.EventHandler(this.MenuItemM_About_Click);
            // 
            // MenuItem_Help
            // 
            this.MenuItem_Help.Name = "MenuItem_Help";
            this.MenuItem_Help.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_Help.Text = "帮助";
            this.MenuItem_Help.Click += new System.EventHandler(this.MenuItem_Help_Click);
            // 
            // MenuItem_About
            // 
            this.MenuItem_About.Name = "MenuItem_About";
            this.MenuItem_About.Size = new System.Drawing.Size(124, 22);
            this.MenuItem_About.Text = "关于软件";
            this.MenuItem_About.Click += new System.EventHandler(this.MenuItem_About_Click);
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.testToolStripMenuItem.Text = "testkey";
            this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // testToolStripMenuItem1
            // 
            this.testToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.滑条测试ToolStripMenuItem});
            this.testToolStripMenuItem1.Name = "testToolStripMenuItem1";
            this.testToolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.testToolStripMenuItem1.Text = "test";
            this.testToolStripMenuItem1.Click += new System.EventHandler(this.testToolStripMenuItem1_Click);
            // 
            // 滑条测试ToolStripMenuItem
            // 
            this.滑条测试ToolStripMenuItem.Name = "滑条测试ToolStripMenuItem";
            this.滑条测试ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.滑条测试ToolStripMenuItem.Text = "滑条测试";
            this.滑条测试ToolStripMenuItem.Click += new System.EventHandler(this.滑条测试ToolStripMenuItem_Click);
            // 
            // testMenuToolStripMenuItem
            // 
            this.testMenuToolStripMenuItem.Name = "testMenuToolStripMenuItem";
            this.testMenuToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.testMenuToolStripMenuItem.Text = "ceshi";
            this.testMenuToolStripMenuItem.Click += new System.EventHandler(this.testMenuToolStripMenuItem_Click);
            // 
            // grp_par
            // 
            this.grp_par.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grp_par.BackColor = System.Drawing.Color.White;
            this.grp_par.Controls.Add(this.par_chk_allSelect);
            this.grp_par.Controls.Add(this.par_chk_reSelect);
            this.grp_par.Controls.Add(this.btn_pinTochannel);
            this.grp_par.Controls.Add(this.panel_Par_Channel);
            this.grp_par.Controls.Add(this.panel_Par_Par);
            this.grp_par.Controls.Add(this.par_btn_LockChannel);
            this.grp_par.Controls.Add(this.par_btn_Output);
            this.grp_par.Controls.Add(this.par_btn_Input);
            this.grp_par.Controls.Add(this.par_Lab_ParSet);
            this.grp_par.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_par.Location = new System.Drawing.Point(0, 25);
            this.grp_par.Margin = new System.Windows.Forms.Padding(15, 16, 15, 16);
            this.grp_par.Name = "grp_par";
            this.grp_par.Size = new System.Drawing.Size(1399, 191);
            this.grp_par.TabIndex = 1;
            this.grp_par.TabStop = false;
            this.grp_par.Paint += new System.Windows.Forms.PaintEventHandler(this.grp_par_Paint);
            // 
            // par_chk_allSelect
            // 
            this.par_chk_allSelect.AutoSize = true;
            this.par_chk_allSelect.Location = new System.Drawing.Point(134, 138);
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
            this.par_chk_reSelect.Location = new System.Drawing.Point(134, 121);
            this.par_chk_reSelect.Name = "par_chk_reSelect";
            this.par_chk_reSelect.Size = new System.Drawing.Size(48, 16);
            this.par_chk_reSelect.TabIndex = 51;
            this.par_chk_reSelect.Text = "反选";
            this.par_chk_reSelect.UseVisualStyleBackColor = true;
            this.par_chk_reSelect.CheckedChanged += new System.EventHandler(this.par_chk_reSelect_CheckedChanged);
            // 
            // btn_pinTochannel
            // 
            this.btn_pinTochannel.Location = new System.Drawing.Point(14, 107);
            this.btn_pinTochannel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btn_pinTochannel.Name = "btn_pinTochannel";
            this.btn_pinTochannel.Size = new System.Drawing.Size(94, 78);
            this.btn_pinTochannel.TabIndex = 4;
            this.btn_pinTochannel.Text = "通道配置";
            this.toolTip1.SetToolTip(this.btn_pinTochannel, "该型号支持并联通道设置");
            this.btn_pinTochannel.UseVisualStyleBackColor = true;
            this.btn_pinTochannel.Click += new System.EventHandler(this.btn_pinTochannel_Click);
            // 
            // panel_Par_Channel
            // 
            this.panel_Par_Channel.AutoScroll = true;
            this.panel_Par_Channel.BackColor = System.Drawing.Color.Transparent;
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
            this.panel_Par_Channel.Location = new System.Drawing.Point(177, 121);
            this.panel_Par_Channel.Name = "panel_Par_Channel";
            this.panel_Par_Channel.Size = new System.Drawing.Size(959, 43);
            this.panel_Par_Channel.TabIndex = 51;
            this.panel_Par_Channel.MouseLeave += new System.EventHandler(this.panel_Par_Channel_MouseLeave);
            // 
            // par_ch_47
            // 
            this.par_ch_47.AutoSize = true;
            this.par_ch_47.Location = new System.Drawing.Point(784, 50);
            this.par_ch_47.Name = "par_ch_47";
            this.par_ch_47.Size = new System.Drawing.Size(36, 16);
            this.par_ch_47.TabIndex = 99;
            this.par_ch_47.Text = "47";
            this.par_ch_47.UseVisualStyleBackColor = true;
            // 
            // par_ch_39
            // 
            this.par_ch_39.AutoSize = true;
            this.par_ch_39.Location = new System.Drawing.Point(452, 50);
            this.par_ch_39.Name = "par_ch_39";
            this.par_ch_39.Size = new System.Drawing.Size(36, 16);
            this.par_ch_39.TabIndex = 91;
            this.par_ch_39.Text = "39";
            this.par_ch_39.UseVisualStyleBackColor = true;
            // 
            // par_ch_46
            // 
            this.par_ch_46.AutoSize = true;
            this.par_ch_46.Location = new System.Drawing.Point(741, 50);
            this.par_ch_46.Name = "par_ch_46";
            this.par_ch_46.Size = new System.Drawing.Size(36, 16);
            this.par_ch_46.TabIndex = 98;
            this.par_ch_46.Text = "46";
            this.par_ch_46.UseVisualStyleBackColor = true;
            // 
            // par_ch_38
            // 
            this.par_ch_38.AutoSize = true;
            this.par_ch_38.Location = new System.Drawing.Point(415, 50);
            this.par_ch_38.Name = "par_ch_38";
            this.par_ch_38.Size = new System.Drawing.Size(36, 16);
            this.par_ch_38.TabIndex = 90;
            this.par_ch_38.Text = "38";
            this.par_ch_38.UseVisualStyleBackColor = true;
            // 
            // par_ch_45
            // 
            this.par_ch_45.AutoSize = true;
            this.par_ch_45.Location = new System.Drawing.Point(698, 50);
            this.par_ch_45.Name = "par_ch_45";
            this.par_ch_45.Size = new System.Drawing.Size(36, 16);
            this.par_ch_45.TabIndex = 97;
            this.par_ch_45.Text = "45";
            this.par_ch_45.UseVisualStyleBackColor = true;
            // 
            // par_ch_37
            // 
            this.par_ch_37.AutoSize = true;
            this.par_ch_37.Location = new System.Drawing.Point(303, 50);
            this.par_ch_37.Name = "par_ch_37";
            this.par_ch_37.Size = new System.Drawing.Size(36, 16);
            this.par_ch_37.TabIndex = 89;
            this.par_ch_37.Text = "37";
            this.par_ch_37.UseVisualStyleBackColor = true;
            // 
            // par_ch_44
            // 
            this.par_ch_44.AutoSize = true;
            this.par_ch_44.Location = new System.Drawing.Point(655, 50);
            this.par_ch_44.Name = "par_ch_44";
            this.par_ch_44.Size = new System.Drawing.Size(36, 16);
            this.par_ch_44.TabIndex = 96;
            this.par_ch_44.Text = "44";
            this.par_ch_44.UseVisualStyleBackColor = true;
            // 
            // par_ch_36
            // 
            this.par_ch_36.AutoSize = true;
            this.par_ch_36.Location = new System.Drawing.Point(266, 50);
            this.par_ch_36.Name = "par_ch_36";
            this.par_ch_36.Size = new System.Drawing.Size(36, 16);
            this.par_ch_36.TabIndex = 88;
            this.par_ch_36.Text = "36";
            this.par_ch_36.UseVisualStyleBackColor = true;
            // 
            // par_ch_43
            // 
            this.par_ch_43.AutoSize = true;
            this.par_ch_43.Location = new System.Drawing.Point(612, 50);
            this.par_ch_43.Name = "par_ch_43";
            this.par_ch_43.Size = new System.Drawing.Size(36, 16);
            this.par_ch_43.TabIndex = 95;
            this.par_ch_43.Text = "43";
            this.par_ch_43.UseVisualStyleBackColor = true;
            // 
            // par_ch_35
            // 
            this.par_ch_35.AutoSize = true;
            this.par_ch_35.Location = new System.Drawing.Point(229, 50);
            this.par_ch_35.Name = "par_ch_35";
            this.par_ch_35.Size = new System.Drawing.Size(36, 16);
            this.par_ch_35.TabIndex = 87;
            this.par_ch_35.Text = "35";
            this.par_ch_35.UseVisualStyleBackColor = true;
            // 
            // par_ch_42
            // 
            this.par_ch_42.AutoSize = true;
            this.par_ch_42.Location = new System.Drawing.Point(569, 50);
            this.par_ch_42.Name = "par_ch_42";
            this.par_ch_42.Size = new System.Drawing.Size(36, 16);
            this.par_ch_42.TabIndex = 94;
            this.par_ch_42.Text = "42";
            this.par_ch_42.UseVisualStyleBackColor = true;
            // 
            // par_ch_41
            // 
            this.par_ch_41.AutoSize = true;
            this.par_ch_41.Location = new System.Drawing.Point(526, 50);
            this.par_ch_41.Name = "par_ch_41";
            this.par_ch_41.Size = new System.Drawing.Size(36, 16);
            this.par_ch_41.TabIndex = 93;
            this.par_ch_41.Text = "41";
            this.par_ch_41.UseVisualStyleBackColor = true;
            // 
            // par_ch_34
            // 
            this.par_ch_34.AutoSize = true;
            this.par_ch_34.Location = new System.Drawing.Point(192, 50);
            this.par_ch_34.Name = "par_ch_34";
            this.par_ch_34.Size = new System.Drawing.Size(36, 16);
            this.par_ch_34.TabIndex = 86;
            this.par_ch_34.Text = "34";
            this.par_ch_34.UseVisualStyleBackColor = true;
            // 
            // par_ch_40
            // 
            this.par_ch_40.AutoSize = true;
            this.par_ch_40.Location = new System.Drawing.Point(489, 50);
            this.par_ch_40.Name = "par_ch_40";
            this.par_ch_40.Size = new System.Drawing.Size(36, 16);
            this.par_ch_40.TabIndex = 92;
            this.par_ch_40.Text = "40";
            this.par_ch_40.UseVisualStyleBackColor = true;
            // 
            // par_ch_33
            // 
            this.par_ch_33.AutoSize = true;
            this.par_ch_33.Location = new System.Drawing.Point(155, 50);
            this.par_ch_33.Name = "par_ch_33";
            this.par_ch_33.Size = new System.Drawing.Size(36, 16);
            this.par_ch_33.TabIndex = 85;
            this.par_ch_33.Text = "33";
            this.par_ch_33.UseVisualStyleBackColor = true;
            // 
            // par_ch_32
            // 
            this.par_ch_32.AutoSize = true;
            this.par_ch_32.Location = new System.Drawing.Point(111, 50);
            this.par_ch_32.Name = "par_ch_32";
            this.par_ch_32.Size = new System.Drawing.Size(36, 16);
            this.par_ch_32.TabIndex = 84;
            this.par_ch_32.Text = "32";
            this.par_ch_32.UseVisualStyleBackColor = true;
            // 
            // par_ch_31
            // 
            this.par_ch_31.AutoSize = true;
            this.par_ch_31.Location = new System.Drawing.Point(784, 28);
            this.par_ch_31.Name = "par_ch_31";
            this.par_ch_31.Size = new System.Drawing.Size(36, 16);
            this.par_ch_31.TabIndex = 83;
            this.par_ch_31.Text = "31";
            this.par_ch_31.UseVisualStyleBackColor = true;
            // 
            // par_ch_15
            // 
            this.par_ch_15.AutoSize = true;
            this.par_ch_15.Location = new System.Drawing.Point(784, 6);
            this.par_ch_15.Name = "par_ch_15";
            this.par_ch_15.Size = new System.Drawing.Size(36, 16);
            this.par_ch_15.TabIndex = 67;
            this.par_ch_15.Text = "15";
            this.par_ch_15.UseVisualStyleBackColor = true;
            // 
            // par_ch_23
            // 
            this.par_ch_23.AutoSize = true;
            this.par_ch_23.Location = new System.Drawing.Point(452, 28);
            this.par_ch_23.Name = "par_ch_23";
            this.par_ch_23.Size = new System.Drawing.Size(36, 16);
            this.par_ch_23.TabIndex = 75;
            this.par_ch_23.Text = "23";
            this.par_ch_23.UseVisualStyleBackColor = true;
            // 
            // par_ch_7
            // 
            this.par_ch_7.AutoSize = true;
            this.par_ch_7.Location = new System.Drawing.Point(452, 6);
            this.par_ch_7.Name = "par_ch_7";
            this.par_ch_7.Size = new System.Drawing.Size(30, 16);
            this.par_ch_7.TabIndex = 59;
            this.par_ch_7.Text = "7";
            this.par_ch_7.UseVisualStyleBackColor = true;
            // 
            // par_ch_30
            // 
            this.par_ch_30.AutoSize = true;
            this.par_ch_30.Location = new System.Drawing.Point(741, 28);
            this.par_ch_30.Name = "par_ch_30";
            this.par_ch_30.Size = new System.Drawing.Size(36, 16);
            this.par_ch_30.TabIndex = 82;
            this.par_ch_30.Text = "30";
            this.par_ch_30.UseVisualStyleBackColor = true;
            // 
            // par_ch_14
            // 
            this.par_ch_14.AutoSize = true;
            this.par_ch_14.Location = new System.Drawing.Point(741, 6);
            this.par_ch_14.Name = "par_ch_14";
            this.par_ch_14.Size = new System.Drawing.Size(36, 16);
            this.par_ch_14.TabIndex = 66;
            this.par_ch_14.Text = "14";
            this.par_ch_14.UseVisualStyleBackColor = true;
            // 
            // par_ch_22
            // 
            this.par_ch_22.AutoSize = true;
            this.par_ch_22.Location = new System.Drawing.Point(415, 28);
            this.par_ch_22.Name = "par_ch_22";
            this.par_ch_22.Size = new System.Drawing.Size(36, 16);
            this.par_ch_22.TabIndex = 74;
            this.par_ch_22.Text = "22";
            this.par_ch_22.UseVisualStyleBackColor = true;
            // 
            // par_ch_6
            // 
            this.par_ch_6.AutoSize = true;
            this.par_ch_6.Location = new System.Drawing.Point(415, 6);
            this.par_ch_6.Name = "par_ch_6";
            this.par_ch_6.Size = new System.Drawing.Size(30, 16);
            this.par_ch_6.TabIndex = 58;
            this.par_ch_6.Text = "6";
            this.par_ch_6.UseVisualStyleBackColor = true;
            // 
            // par_ch_29
            // 
            this.par_ch_29.AutoSize = true;
            this.par_ch_29.Location = new System.Drawing.Point(698, 28);
            this.par_ch_29.Name = "par_ch_29";
            this.par_ch_29.Size = new System.Drawing.Size(36, 16);
            this.par_ch_29.TabIndex = 81;
            this.par_ch_29.Text = "29";
            this.par_ch_29.UseVisualStyleBackColor = true;
            // 
            // par_ch_13
            // 
            this.par_ch_13.AutoSize = true;
            this.par_ch_13.Location = new System.Drawing.Point(698, 6);
            this.par_ch_13.Name = "par_ch_13";
            this.par_ch_13.Size = new System.Drawing.Size(36, 16);
            this.par_ch_13.TabIndex = 65;
            this.par_ch_13.Text = "13";
            this.par_ch_13.UseVisualStyleBackColor = true;
            // 
            // par_ch_21
            // 
            this.par_ch_21.AutoSize = true;
            this.par_ch_21.Location = new System.Drawing.Point(303, 28);
            this.par_ch_21.Name = "par_ch_21";
            this.par_ch_21.Size = new System.Drawing.Size(36, 16);
            this.par_ch_21.TabIndex = 73;
            this.par_ch_21.Text = "21";
            this.par_ch_21.UseVisualStyleBackColor = true;
            // 
            // par_ch_5
            // 
            this.par_ch_5.AutoSize = true;
            this.par_ch_5.Location = new System.Drawing.Point(303, 6);
            this.par_ch_5.Name = "par_ch_5";
            this.par_ch_5.Size = new System.Drawing.Size(30, 16);
            this.par_ch_5.TabIndex = 57;
            this.par_ch_5.Text = "5";
            this.par_ch_5.UseVisualStyleBackColor = true;
            // 
            // par_ch_28
            // 
            this.par_ch_28.AutoSize = true;
            this.par_ch_28.Location = new System.Drawing.Point(655, 28);
            this.par_ch_28.Name = "par_ch_28";
            this.par_ch_28.Size = new System.Drawing.Size(36, 16);
            this.par_ch_28.TabIndex = 80;
            this.par_ch_28.Text = "28";
            this.par_ch_28.UseVisualStyleBackColor = true;
            // 
            // par_ch_12
            // 
            this.par_ch_12.AutoSize = true;
            this.par_ch_12.Location = new System.Drawing.Point(655, 6);
            this.par_ch_12.Name = "par_ch_12";
            this.par_ch_12.Size = new System.Drawing.Size(36, 16);
            this.par_ch_12.TabIndex = 64;
            this.par_ch_12.Text = "12";
            this.par_ch_12.UseVisualStyleBackColor = true;
            // 
            // par_ch_20
            // 
            this.par_ch_20.AutoSize = true;
            this.par_ch_20.Location = new System.Drawing.Point(266, 28);
            this.par_ch_20.Name = "par_ch_20";
            this.par_ch_20.Size = new System.Drawing.Size(36, 16);
            this.par_ch_20.TabIndex = 72;
            this.par_ch_20.Text = "20";
            this.par_ch_20.UseVisualStyleBackColor = true;
            // 
            // par_ch_4
            // 
            this.par_ch_4.AutoSize = true;
            this.par_ch_4.Location = new System.Drawing.Point(266, 6);
            this.par_ch_4.Name = "par_ch_4";
            this.par_ch_4.Size = new System.Drawing.Size(30, 16);
            this.par_ch_4.TabIndex = 56;
            this.par_ch_4.Text = "4";
            this.par_ch_4.UseVisualStyleBackColor = true;
            // 
            // par_ch_27
            // 
            this.par_ch_27.AutoSize = true;
            this.par_ch_27.Location = new System.Drawing.Point(612, 28);
            this.par_ch_27.Name = "par_ch_27";
            this.par_ch_27.Size = new System.Drawing.Size(36, 16);
            this.par_ch_27.TabIndex = 79;
            this.par_ch_27.Text = "27";
            this.par_ch_27.UseVisualStyleBackColor = true;
            // 
            // par_ch_11
            // 
            this.par_ch_11.AutoSize = true;
            this.par_ch_11.Location = new System.Drawing.Point(612, 6);
            this.par_ch_11.Name = "par_ch_11";
            this.par_ch_11.Size = new System.Drawing.Size(36, 16);
            this.par_ch_11.TabIndex = 63;
            this.par_ch_11.Text = "11";
            this.par_ch_11.UseVisualStyleBackColor = true;
            // 
            // par_ch_19
            // 
            this.par_ch_19.AutoSize = true;
            this.par_ch_19.Location = new System.Drawing.Point(229, 28);
            this.par_ch_19.Name = "par_ch_19";
            this.par_ch_19.Size = new System.Drawing.Size(36, 16);
            this.par_ch_19.TabIndex = 71;
            this.par_ch_19.Text = "19";
            this.par_ch_19.UseVisualStyleBackColor = true;
            // 
            // par_ch_3
            // 
            this.par_ch_3.AutoSize = true;
            this.par_ch_3.Location = new System.Drawing.Point(229, 6);
            this.par_ch_3.Name = "par_ch_3";
            this.par_ch_3.Size = new System.Drawing.Size(30, 16);
            this.par_ch_3.TabIndex = 55;
            this.par_ch_3.Text = "3";
            this.par_ch_3.UseVisualStyleBackColor = true;
            // 
            // par_ch_26
            // 
            this.par_ch_26.AutoSize = true;
            this.par_ch_26.Location = new System.Drawing.Point(569, 28);
            this.par_ch_26.Name = "par_ch_26";
            this.par_ch_26.Size = new System.Drawing.Size(36, 16);
            this.par_ch_26.TabIndex = 78;
            this.par_ch_26.Text = "26";
            this.par_ch_26.UseVisualStyleBackColor = true;
            // 
            // par_ch_10
            // 
            this.par_ch_10.AutoSize = true;
            this.par_ch_10.Location = new System.Drawing.Point(569, 6);
            this.par_ch_10.Name = "par_ch_10";
            this.par_ch_10.Size = new System.Drawing.Size(36, 16);
            this.par_ch_10.TabIndex = 62;
            this.par_ch_10.Text = "10";
            this.par_ch_10.UseVisualStyleBackColor = true;
            // 
            // par_ch_25
            // 
            this.par_ch_25.AutoSize = true;
            this.par_ch_25.Location = new System.Drawing.Point(526, 28);
            this.par_ch_25.Name = "par_ch_25";
            this.par_ch_25.Size = new System.Drawing.Size(36, 16);
            this.par_ch_25.TabIndex = 77;
            this.par_ch_25.Text = "25";
            this.par_ch_25.UseVisualStyleBackColor = true;
            // 
            // par_ch_9
            // 
            this.par_ch_9.AutoSize = true;
            this.par_ch_9.Location = new System.Drawing.Point(526, 6);
            this.par_ch_9.Name = "par_ch_9";
            this.par_ch_9.Size = new System.Drawing.Size(30, 16);
            this.par_ch_9.TabIndex = 61;
            this.par_ch_9.Text = "9";
            this.par_ch_9.UseVisualStyleBackColor = true;
            // 
            // par_ch_18
            // 
            this.par_ch_18.AutoSize = true;
            this.par_ch_18.Location = new System.Drawing.Point(192, 28);
            this.par_ch_18.Name = "par_ch_18";
            this.par_ch_18.Size = new System.Drawing.Size(36, 16);
            this.par_ch_18.TabIndex = 70;
            this.par_ch_18.Text = "18";
            this.par_ch_18.UseVisualStyleBackColor = true;
            // 
            // par_ch_24
            // 
            this.par_ch_24.AutoSize = true;
            this.par_ch_24.Location = new System.Drawing.Point(489, 28);
            this.par_ch_24.Name = "par_ch_24";
            this.par_ch_24.Size = new System.Drawing.Size(36, 16);
            this.par_ch_24.TabIndex = 76;
            this.par_ch_24.Text = "24";
            this.par_ch_24.UseVisualStyleBackColor = true;
            // 
            // par_ch_2
            // 
            this.par_ch_2.AutoSize = true;
            this.par_ch_2.Location = new System.Drawing.Point(192, 6);
            this.par_ch_2.Name = "par_ch_2";
            this.par_ch_2.Size = new System.Drawing.Size(30, 16);
            this.par_ch_2.TabIndex = 54;
            this.par_ch_2.Text = "2";
            this.par_ch_2.UseVisualStyleBackColor = true;
            // 
            // par_ch_17
            // 
            this.par_ch_17.AutoSize = true;
            this.par_ch_17.Location = new System.Drawing.Point(155, 28);
            this.par_ch_17.Name = "par_ch_17";
            this.par_ch_17.Size = new System.Drawing.Size(36, 16);
            this.par_ch_17.TabIndex = 69;
            this.par_ch_17.Text = "17";
            this.par_ch_17.UseVisualStyleBackColor = true;
            // 
            // par_ch_8
            // 
            this.par_ch_8.AutoSize = true;
            this.par_ch_8.Location = new System.Drawing.Point(489, 6);
            this.par_ch_8.Name = "par_ch_8";
            this.par_ch_8.Size = new System.Drawing.Size(30, 16);
            this.par_ch_8.TabIndex = 60;
            this.par_ch_8.Text = "8";
            this.par_ch_8.UseVisualStyleBackColor = true;
            // 
            // par_ch_16
            // 
            this.par_ch_16.AutoSize = true;
            this.par_ch_16.Location = new System.Drawing.Point(111, 28);
            this.par_ch_16.Name = "par_ch_16";
            this.par_ch_16.Size = new System.Drawing.Size(36, 16);
            this.par_ch_16.TabIndex = 68;
            this.par_ch_16.Text = "16";
            this.par_ch_16.UseVisualStyleBackColor = true;
            // 
            // par_ch_1
            // 
            this.par_ch_1.AutoSize = true;
            this.par_ch_1.Location = new System.Drawing.Point(155, 6);
            this.par_ch_1.Name = "par_ch_1";
            this.par_ch_1.Size = new System.Drawing.Size(30, 16);
            this.par_ch_1.TabIndex = 53;
            this.par_ch_1.Text = "1";
            this.par_ch_1.UseVisualStyleBackColor = true;
            // 
            // par_ch_0
            // 
            this.par_ch_0.AutoSize = true;
            this.par_ch_0.Location = new System.Drawing.Point(111, 6);
            this.par_ch_0.Name = "par_ch_0";
            this.par_ch_0.Size = new System.Drawing.Size(30, 16);
            this.par_ch_0.TabIndex = 52;
            this.par_ch_0.Text = "0";
            this.par_ch_0.UseVisualStyleBackColor = true;
            // 
            // panel_Par_Par
            // 
            this.panel_Par_Par.Controls.Add(this.par_lab_13);
            this.panel_Par_Par.Controls.Add(this.par_lab_8);
            this.panel_Par_Par.Controls.Add(this.par_lab_3);
            this.panel_Par_Par.Controls.Add(this.par_lab_12);
            this.panel_Par_Par.Controls.Add(this.par_lab_7);
            this.panel_Par_Par.Controls.Add(this.par_lab_2);
            this.panel_Par_Par.Controls.Add(this.par_lab_11);
            this.panel_Par_Par.Controls.Add(this.par_lab_10);
            this.panel_Par_Par.Controls.Add(this.par_lab_6);
            this.panel_Par_Par.Controls.Add(this.par_lab_5);
            this.panel_Par_Par.Controls.Add(this.par_lab_9);
            this.panel_Par_Par.Controls.Add(this.par_lab_1);
            this.panel_Par_Par.Controls.Add(this.par_lab_4);
            this.panel_Par_Par.Controls.Add(this.par_cmb_13);
            this.panel_Par_Par.Controls.Add(this.par_lab_0);
            this.panel_Par_Par.Controls.Add(this.par_cmb_8);
            this.panel_Par_Par.Controls.Add(this.par_cmb_12);
            this.panel_Par_Par.Controls.Add(this.par_lab_IC);
            this.panel_Par_Par.Controls.Add(this.par_cmb_7);
            this.panel_Par_Par.Controls.Add(this.par_cmb_11);
            this.panel_Par_Par.Controls.Add(this.par_cmb_3);
            this.panel_Par_Par.Controls.Add(this.par_cmb_6);
            this.panel_Par_Par.Controls.Add(this.par_cmb_10);
            this.panel_Par_Par.Controls.Add(this.par_cmb_2);
            this.panel_Par_Par.Controls.Add(this.par_cmb_5);
            this.panel_Par_Par.Controls.Add(this.par_cmb_9);
            this.panel_Par_Par.Controls.Add(this.par_cmb_1);
            this.panel_Par_Par.Controls.Add(this.par_cmb_4);
            this.panel_Par_Par.Controls.Add(this.par_cmb_0);
            this.panel_Par_Par.Controls.Add(this.par_cmb_IC);
            this.panel_Par_Par.Location = new System.Drawing.Point(15, 26);
            this.panel_Par_Par.Name = "panel_Par_Par";
            this.panel_Par_Par.Size = new System.Drawing.Size(1293, 77);
            this.panel_Par_Par.TabIndex = 53;
            // 
            // par_lab_13
            // 
            this.par_lab_13.Location = new System.Drawing.Point(1048, 50);
            this.par_lab_13.Name = "par_lab_13";
            this.par_lab_13.Size = new System.Drawing.Size(123, 20);
            this.par_lab_13.TabIndex = 21;
            this.par_lab_13.Text = "动态校准时间";
            this.par_lab_13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // par_lab_8
            // 
            this.par_lab_8.Location = new System.Drawing.Point(1048, 28);
            this.par_lab_8.Name = "par_lab_8";
            this.par_lab_8.Size = new System.Drawing.Size(123, 20);
            this.par_lab_8.TabIndex = 25;
            this.par_lab_8.Text = "隔空距离";
            this.par_lab_8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // par_lab_3
            // 
            this.par_lab_3.Location = new System.Drawing.Point(1048, 5);
            this.par_lab_3.Name = "par_lab_3";
            this.par_lab_3.Size = new System.Drawing.Size(123, 20);
            this.par_lab_3.TabIndex = 27;
            this.par_lab_3.Text = "应用范围";
            this.par_lab_3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // par_lab_12
            // 
            this.par_lab_12.Location = new System.Drawing.Point(790, 52);
            this.par_lab_12.Name = "par_lab_12";
            this.par_lab_12.Size = new System.Drawing.Size(134, 20);
            this.par_lab_12.TabIndex = 28;
            this.par_lab_12.Text = "波特率设置";
            this.par_lab_12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // par_lab_7
            // 
            this.par_lab_7.Location = new System.Drawing.Point(788, 30);
            this.par_lab_7.Name = "par_lab_7";
            this.par_lab_7.Size = new System.Drawing.Size(136, 20);
            this.par_lab_7.TabIndex = 26;
            this.par_lab_7.Text = "按键最长输出";
            this.par_lab_7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // par_lab_2
            // 
            this.par_lab_2.Location = new System.Drawing.Point(788, 6);
            this.par_lab_2.Name = "par_lab_2";
            this.par_lab_2.Size = new System.Drawing.Size(136, 20);
            this.par_lab_2.TabIndex = 29;
            this.par_lab_2.Text = "采样速度";
            this.par_lab_2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // par_lab_11
            // 
            this.par_lab_11.Location = new System.Drawing.Point(526, 52);
            this.par_lab_11.Name = "par_lab_11";
            this.par_lab_11.Size = new System.Drawing.Size(137, 20);
            this.par_lab_11.TabIndex = 32;
            this.par_lab_11.Text = "自动调节";
            this.par_lab_11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // par_lab_10
            // 
            this.par_lab_10.Location = new System.Drawing.Point(274, 51);
            this.par_lab_10.Name = "par_lab_10";
            this.par_lab_10.Size = new System.Drawing.Size(122, 20);
            this.par_lab_10.TabIndex = 30;
            this.par_lab_10.Text = "省电功能";
            this.par_lab_10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // par_lab_6
            // 
            this.par_lab_6.Location = new System.Drawing.Point(524, 30);
            this.par_lab_6.Name = "par_lab_6";
            this.par_lab_6.Size = new System.Drawing.Size(140, 20);
            this.par_lab_6.TabIndex = 31;
            this.par_lab_6.Text = "自动校准时间";
            this.par_lab_6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // par_lab_5
            // 
            this.par_lab_5.Location = new System.Drawing.Point(274, 29);
            this.par_lab_5.Name = "par_lab_5";
            this.par_lab_5.Size = new System.Drawing.Size(122, 20);
            this.par_lab_5.TabIndex = 24;
            this.par_lab_5.Text = "按键确认次数";
            this.par_lab_5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // par_lab_9
            // 
            this.par_lab_9.Location = new System.Drawing.Point(3, 51);
            this.par_lab_9.Name = "par_lab_9";
            this.par_lab_9.Size = new System.Drawing.Size(132, 20);
            this.par_lab_9.TabIndex = 19;
            this.par_lab_9.Text = "滤波K值";
            this.par_lab_9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // par_lab_1
            // 
            this.par_lab_1.Location = new System.Drawing.Point(524, 6);
            this.par_lab_1.Name = "par_lab_1";
            this.par_lab_1.Size = new System.Drawing.Size(140, 20);
            this.par_lab_1.TabIndex = 18;
            this.par_lab_1.Text = "抗干扰设置";
            this.par_lab_1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // par_lab_4
            // 
            this.par_lab_4.Location = new System.Drawing.Point(3, 29);
            this.par_lab_4.Name = "par_lab_4";
            this.par_lab_4.Size = new System.Drawing.Size(132, 20);
            this.par_lab_4.TabIndex = 17;
            this.par_lab_4.Text = "按键类型";
            this.par_lab_4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // par_cmb_13
            // 
            this.par_cmb_13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.par_cmb_13.FormattingEnabled = true;
            this.par_cmb_13.Location = new System.Drawing.Point(1178, 54);
            this.par_cmb_13.Name = "par_cmb_13";
            this.par_cmb_13.Size = new System.Drawing.Size(97, 20);
            this.par_cmb_13.TabIndex = 44;
            // 
            // par_lab_0
            // 
            this.par_lab_0.Location = new System.Drawing.Point(274, 6);
            this.par_lab_0.Name = "par_lab_0";
            this.par_lab_0.Size = new System.Drawing.Size(122, 20);
            this.par_lab_0.TabIndex = 20;
            this.par_lab_0.Text = "工作类型";
            this.par_lab_0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // par_cmb_8
            // 
            this.par_cmb_8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.par_cmb_8.FormattingEnabled = true;
            this.par_cmb_8.Location = new System.Drawing.Point(1178, 31);
            this.par_cmb_8.Name = "par_cmb_8";
            this.par_cmb_8.Size = new System.Drawing.Size(97, 20);
            this.par_cmb_8.TabIndex = 39;
            // 
            // par_cmb_12
            // 
            this.par_cmb_12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.par_cmb_12.FormattingEnabled = true;
            this.par_cmb_12.Location = new System.Drawing.Point(926, 52);
            this.par_cmb_12.Name = "par_cmb_12";
            this.par_cmb_12.Size = new System.Drawing.Size(97, 20);
            this.par_cmb_12.TabIndex = 43;
            // 
            // par_lab_IC
            // 
            this.par_lab_IC.Location = new System.Drawing.Point(3, 6);
            this.par_lab_IC.Name = "par_lab_IC";
            this.par_lab_IC.Size = new System.Drawing.Size(132, 20);
            this.par_lab_IC.TabIndex = 23;
            this.par_lab_IC.Text = "IC型号";
            this.par_lab_IC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // par_cmb_7
            // 
            this.par_cmb_7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.par_cmb_7.FormattingEnabled = true;
            this.par_cmb_7.Location = new System.Drawing.Point(926, 30);
            this.par_cmb_7.Name = "par_cmb_7";
            this.par_cmb_7.Size = new System.Drawing.Size(97, 20);
            this.par_cmb_7.TabIndex = 38;
            // 
            // par_cmb_11
            // 
            this.par_cmb_11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.par_cmb_11.FormattingEnabled = true;
            this.par_cmb_11.Location = new System.Drawing.Point(664, 52);
            this.par_cmb_11.Name = "par_cmb_11";
            this.par_cmb_11.Size = new System.Drawing.Size(97, 20);
            this.par_cmb_11.TabIndex = 42;
            // 
            // par_cmb_3
            // 
            this.par_cmb_3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.par_cmb_3.FormattingEnabled = true;
            this.par_cmb_3.Location = new System.Drawing.Point(1178, 8);
            this.par_cmb_3.Name = "par_cmb_3";
            this.par_cmb_3.Size = new System.Drawing.Size(97, 20);
            this.par_cmb_3.TabIndex = 34;
            // 
            // par_cmb_6
            // 
            this.par_cmb_6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.par_cmb_6.FormattingEnabled = true;
            this.par_cmb_6.Location = new System.Drawing.Point(664, 30);
            this.par_cmb_6.Name = "par_cmb_6";
            this.par_cmb_6.Size = new System.Drawing.Size(97, 20);
            this.par_cmb_6.TabIndex = 37;
            // 
            // par_cmb_10
            // 
            this.par_cmb_10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.par_cmb_10.FormattingEnabled = true;
            this.par_cmb_10.Location = new System.Drawing.Point(397, 51);
            this.par_cmb_10.Name = "par_cmb_10";
            this.par_cmb_10.Size = new System.Drawing.Size(97, 20);
            this.par_cmb_10.TabIndex = 41;
            // 
            // par_cmb_2
            // 
            this.par_cmb_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.par_cmb_2.FormattingEnabled = true;
            this.par_cmb_2.Location = new System.Drawing.Point(926, 6);
            this.par_cmb_2.Name = "par_cmb_2";
            this.par_cmb_2.Size = new System.Drawing.Size(97, 20);
            this.par_cmb_2.TabIndex = 33;
            // 
            // par_cmb_5
            // 
            this.par_cmb_5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.par_cmb_5.FormattingEnabled = true;
            this.par_cmb_5.Location = new System.Drawing.Point(397, 29);
            this.par_cmb_5.Name = "par_cmb_5";
            this.par_cmb_5.Size = new System.Drawing.Size(97, 20);
            this.par_cmb_5.TabIndex = 36;
            // 
            // par_cmb_9
            // 
            this.par_cmb_9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.par_cmb_9.FormattingEnabled = true;
            this.par_cmb_9.Location = new System.Drawing.Point(139, 51);
            this.par_cmb_9.Name = "par_cmb_9";
            this.par_cmb_9.Size = new System.Drawing.Size(112, 20);
            this.par_cmb_9.TabIndex = 40;
            // 
            // par_cmb_1
            // 
            this.par_cmb_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.par_cmb_1.FormattingEnabled = true;
            this.par_cmb_1.Location = new System.Drawing.Point(664, 6);
            this.par_cmb_1.Name = "par_cmb_1";
            this.par_cmb_1.Size = new System.Drawing.Size(97, 20);
            this.par_cmb_1.TabIndex = 22;
            this.par_cmb_1.SelectedIndexChanged += new System.EventHandler(this.par_cmb_1_SelectedIndexChanged);
            // 
            // par_cmb_4
            // 
            this.par_cmb_4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.par_cmb_4.FormattingEnabled = true;
            this.par_cmb_4.Location = new System.Drawing.Point(139, 29);
            this.par_cmb_4.Name = "par_cmb_4";
            this.par_cmb_4.Size = new System.Drawing.Size(112, 20);
            this.par_cmb_4.TabIndex = 35;
            this.par_cmb_4.SelectedIndexChanged += new System.EventHandler(this.par_cmb_4_SelectedIndexChanged);
            // 
            // par_cmb_0
            // 
            this.par_cmb_0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.par_cmb_0.FormattingEnabled = true;
            this.par_cmb_0.Location = new System.Drawing.Point(397, 6);
            this.par_cmb_0.Name = "par_cmb_0";
            this.par_cmb_0.Size = new System.Drawing.Size(97, 20);
            this.par_cmb_0.TabIndex = 16;
            // 
            // par_cmb_IC
            // 
            this.par_cmb_IC.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.par_cmb_IC.FormattingEnabled = true;
            this.par_cmb_IC.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.par_cmb_IC.Location = new System.Drawing.Point(139, 6);
            this.par_cmb_IC.Name = "par_cmb_IC";
            this.par_cmb_IC.Size = new System.Drawing.Size(112, 22);
            this.par_cmb_IC.TabIndex = 15;
            this.par_cmb_IC.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.par_cmb_IC_DrawItem);
            this.par_cmb_IC.SelectedIndexChanged += new System.EventHandler(this.par_cmb_IC_SelectedIndexChanged);
            this.par_cmb_IC.TextUpdate += new System.EventHandler(this.par_cmb_IC_TextUpdate);
            this.par_cmb_IC.DropDownClosed += new System.EventHandler(this.par_cmb_IC_DropDownClosed);
            this.par_cmb_IC.MouseLeave += new System.EventHandler(this.par_cmb_IC_MouseLeave);
            this.par_cmb_IC.MouseHover += new System.EventHandler(this.par_cmb_IC_MouseHover);
            // 
            // par_btn_LockChannel
            // 
            this.par_btn_LockChannel.Location = new System.Drawing.Point(1143, 124);
            this.par_btn_LockChannel.Name = "par_btn_LockChannel";
            this.par_btn_LockChannel.Size = new System.Drawing.Size(57, 23);
            this.par_btn_LockChannel.TabIndex = 52;
            this.par_btn_LockChannel.Text = "锁定";
            this.par_btn_LockChannel.UseVisualStyleBackColor = true;
            this.par_btn_LockChannel.Click += new System.EventHandler(this.btn_LockChannel_Click);
            // 
            // par_btn_Output
            // 
            this.par_btn_Output.Location = new System.Drawing.Point(1216, 138);
            this.par_btn_Output.Name = "par_btn_Output";
            this.par_btn_Output.Size = new System.Drawing.Size(95, 23);
            this.par_btn_Output.TabIndex = 50;
            this.par_btn_Output.Text = "导出参数配置";
            this.par_btn_Output.UseVisualStyleBackColor = true;
            this.par_btn_Output.Click += new System.EventHandler(this.par_btn_Output_Click);
            // 
            // par_btn_Input
            // 
            this.par_btn_Input.Location = new System.Drawing.Point(1216, 112);
            this.par_btn_Input.Name = "par_btn_Input";
            this.par_btn_Input.Size = new System.Drawing.Size(95, 23);
            this.par_btn_Input.TabIndex = 49;
            this.par_btn_Input.Text = "导入参数配置";
            this.par_btn_Input.UseVisualStyleBackColor = true;
            this.par_btn_Input.Click += new System.EventHandler(this.btn_Par_Input_Click);
            // 
            // par_Lab_ParSet
            // 
            this.par_Lab_ParSet.AutoSize = true;
            this.par_Lab_ParSet.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.par_Lab_ParSet.Location = new System.Drawing.Point(38, 2);
            this.par_Lab_ParSet.Name = "par_Lab_ParSet";
            this.par_Lab_ParSet.Size = new System.Drawing.Size(67, 14);
            this.par_Lab_ParSet.TabIndex = 0;
            this.par_Lab_ParSet.Text = "参数设置";
            // 
            // grp_AJZD_Main
            // 
            this.grp_AJZD_Main.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grp_AJZD_Main.Controls.Add(this.panel1);
            this.grp_AJZD_Main.Controls.Add(this.aj_Lab_ajTest);
            this.grp_AJZD_Main.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grp_AJZD_Main.Location = new System.Drawing.Point(0, 477);
            this.grp_AJZD_Main.Name = "grp_AJZD_Main";
            this.grp_AJZD_Main.Size = new System.Drawing.Size(1399, 214);
            this.grp_AJZD_Main.TabIndex = 2;
            this.grp_AJZD_Main.TabStop = false;
            this.grp_AJZD_Main.Paint += new System.Windows.Forms.PaintEventHandler(this.grp_AJZD_Main_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grp_AJZD_Bottom);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1393, 174);
            this.panel1.TabIndex = 1;
            // 
            // grp_AJZD_Bottom
            // 
            this.grp_AJZD_Bottom.Controls.Add(this.btn_key_slider_test);
            this.grp_AJZD_Bottom.Controls.Add(this.aj_Lab_AdjSchemeInformation);
            this.grp_AJZD_Bottom.Controls.Add(this.aj_Lab_TestResultInformation);
            this.grp_AJZD_Bottom.Controls.Add(this.aj_btn_WaveForm);
            this.grp_AJZD_Bottom.Controls.Add(this.aj_Lab_AdjScheme);
            this.grp_AJZD_Bottom.Controls.Add(this.aj_Lab_TestResult);
            this.grp_AJZD_Bottom.Controls.Add(this.aj_btn_StartStop);
            this.grp_AJZD_Bottom.Controls.Add(this.aj_btn_OutputConfig);
            this.grp_AJZD_Bottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_AJZD_Bottom.Enabled = false;
            this.grp_AJZD_Bottom.Location = new System.Drawing.Point(0, 111);
            this.grp_AJZD_Bottom.Name = "grp_AJZD_Bottom";
            this.grp_AJZD_Bottom.Size = new System.Drawing.Size(1393, 63);
            this.grp_AJZD_Bottom.TabIndex = 1;
            this.grp_AJZD_Bottom.TabStop = false;
            // 
            // btn_key_slider_test
            // 
            this.btn_key_slider_test.Location = new System.Drawing.Point(818, 21);
            this.btn_key_slider_test.Name = "btn_key_slider_test";
            this.btn_key_slider_test.Size = new System.Drawing.Size(170, 23);
            this.btn_key_slider_test.TabIndex = 8;
            this.btn_key_slider_test.Text = "按键/滑条/滑轮测试";
            this.btn_key_slider_test.UseVisualStyleBackColor = true;
            this.btn_key_slider_test.Click += new System.EventHandler(this.btn_key_slider_test_Click);
            // 
            // aj_Lab_AdjSchemeInformation
            // 
            this.aj_Lab_AdjSchemeInformation.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.aj_Lab_AdjSchemeInformation.ForeColor = System.Drawing.Color.Red;
            this.aj_Lab_AdjSchemeInformation.Location = new System.Drawing.Point(76, 41);
            this.aj_Lab_AdjSchemeInformation.Name = "aj_Lab_AdjSchemeInformation";
            this.aj_Lab_AdjSchemeInformation.Size = new System.Drawing.Size(578, 15);
            this.aj_Lab_AdjSchemeInformation.TabIndex = 5;
            // 
            // aj_Lab_TestResultInformation
            // 
            this.aj_Lab_TestResultInformation.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.aj_Lab_TestResultInformation.ForeColor = System.Drawing.Color.Red;
            this.aj_Lab_TestResultInformation.Location = new System.Drawing.Point(76, 17);
            this.aj_Lab_TestResultInformation.Name = "aj_Lab_TestResultInformation";
            this.aj_Lab_TestResultInformation.Size = new System.Drawing.Size(652, 15);
            this.aj_Lab_TestResultInformation.TabIndex = 5;
            // 
            // aj_btn_WaveForm
            // 
            this.aj_btn_WaveForm.Location = new System.Drawing.Point(993, 21);
            this.aj_btn_WaveForm.Name = "aj_btn_WaveForm";
            this.aj_btn_WaveForm.Size = new System.Drawing.Size(82, 23);
            this.aj_btn_WaveForm.TabIndex = 4;
            this.aj_btn_WaveForm.Text = "数据波形";
            this.aj_btn_WaveForm.UseVisualStyleBackColor = true;
            this.aj_btn_WaveForm.Click += new System.EventHandler(this.aj_btn_WaveForm_Click);
            // 
            // aj_Lab_AdjScheme
            // 
            this.aj_Lab_AdjScheme.AutoSize = true;
            this.aj_Lab_AdjScheme.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.aj_Lab_AdjScheme.Location = new System.Drawing.Point(6, 42);
            this.aj_Lab_AdjScheme.Name = "aj_Lab_AdjScheme";
            this.aj_Lab_AdjScheme.Size = new System.Drawing.Size(64, 12);
            this.aj_Lab_AdjScheme.TabIndex = 0;
            this.aj_Lab_AdjScheme.Text = "调整方案:";
            // 
            // aj_Lab_TestResult
            // 
            this.aj_Lab_TestResult.AutoSize = true;
            this.aj_Lab_TestResult.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.aj_Lab_TestResult.Location = new System.Drawing.Point(6, 18);
            this.aj_Lab_TestResult.Name = "aj_Lab_TestResult";
            this.aj_Lab_TestResult.Size = new System.Drawing.Size(64, 12);
            this.aj_Lab_TestResult.TabIndex = 0;
            this.aj_Lab_TestResult.Text = "诊断结果:";
            // 
            // aj_btn_StartStop
            // 
            this.aj_btn_StartStop.Location = new System.Drawing.Point(1204, 21);
            this.aj_btn_StartStop.Name = "aj_btn_StartStop";
            this.aj_btn_StartStop.Size = new System.Drawing.Size(82, 23);
            this.aj_btn_StartStop.TabIndex = 4;
            this.aj_btn_StartStop.Text = "启动诊断";
            this.aj_btn_StartStop.UseVisualStyleBackColor = true;
            this.aj_btn_StartStop.Click += new System.EventHandler(this.btn_StartStop_Click);
            // 
            // aj_btn_OutputConfig
            // 
            this.aj_btn_OutputConfig.Location = new System.Drawing.Point(1080, 21);
            this.aj_btn_OutputConfig.Name = "aj_btn_OutputConfig";
            this.aj_btn_OutputConfig.Size = new System.Drawing.Size(117, 23);
            this.aj_btn_OutputConfig.TabIndex = 4;
            this.aj_btn_OutputConfig.Text = "导出配置信息";
            this.aj_btn_OutputConfig.UseVisualStyleBackColor = true;
            this.aj_btn_OutputConfig.Click += new System.EventHandler(this.aj_btn_OutputConfig_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grp_AJZD_Main_Right);
            this.panel2.Controls.Add(this.grp_AJZD_Main_Left);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1393, 111);
            this.panel2.TabIndex = 0;
            // 
            // grp_AJZD_Main_Right
            // 
            this.grp_AJZD_Main_Right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_AJZD_Main_Right.Location = new System.Drawing.Point(286, 0);
            this.grp_AJZD_Main_Right.Name = "grp_AJZD_Main_Right";
            this.grp_AJZD_Main_Right.Size = new System.Drawing.Size(1107, 111);
            this.grp_AJZD_Main_Right.TabIndex = 1;
            this.grp_AJZD_Main_Right.TabStop = false;
            // 
            // grp_AJZD_Main_Left
            // 
            this.grp_AJZD_Main_Left.Controls.Add(this.aj_lab_Curr);
            this.grp_AJZD_Main_Left.Controls.Add(this.aj_lab_Information);
            this.grp_AJZD_Main_Left.Controls.Add(this.aj_lab_CurrTd);
            this.grp_AJZD_Main_Left.Dock = System.Windows.Forms.DockStyle.Left;
            this.grp_AJZD_Main_Left.Location = new System.Drawing.Point(0, 0);
            this.grp_AJZD_Main_Left.Name = "grp_AJZD_Main_Left";
            this.grp_AJZD_Main_Left.Size = new System.Drawing.Size(286, 111);
            this.grp_AJZD_Main_Left.TabIndex = 0;
            this.grp_AJZD_Main_Left.TabStop = false;
            // 
            // aj_lab_Curr
            // 
            this.aj_lab_Curr.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.aj_lab_Curr.ForeColor = System.Drawing.Color.Red;
            this.aj_lab_Curr.Location = new System.Drawing.Point(98, 24);
            this.aj_lab_Curr.Name = "aj_lab_Curr";
            this.aj_lab_Curr.Size = new System.Drawing.Size(75, 14);
            this.aj_lab_Curr.TabIndex = 0;
            // 
            // aj_lab_Information
            // 
            this.aj_lab_Information.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.aj_lab_Information.ForeColor = System.Drawing.Color.Red;
            this.aj_lab_Information.Location = new System.Drawing.Point(4, 46);
            this.aj_lab_Information.Name = "aj_lab_Information";
            this.aj_lab_Information.Size = new System.Drawing.Size(277, 60);
            this.aj_lab_Information.TabIndex = 0;
            this.aj_lab_Information.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // aj_lab_CurrTd
            // 
            this.aj_lab_CurrTd.AutoSize = true;
            this.aj_lab_CurrTd.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.aj_lab_CurrTd.Location = new System.Drawing.Point(1, 24);
            this.aj_lab_CurrTd.Name = "aj_lab_CurrTd";
            this.aj_lab_CurrTd.Size = new System.Drawing.Size(98, 14);
            this.aj_lab_CurrTd.TabIndex = 0;
            this.aj_lab_CurrTd.Text = "当前测试通道:";
            // 
            // aj_Lab_ajTest
            // 
            this.aj_Lab_ajTest.AutoSize = true;
            this.aj_Lab_ajTest.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.aj_Lab_ajTest.Location = new System.Drawing.Point(38, 3);
            this.aj_Lab_ajTest.Name = "aj_Lab_ajTest";
            this.aj_Lab_ajTest.Size = new System.Drawing.Size(67, 14);
            this.aj_Lab_ajTest.TabIndex = 0;
            this.aj_Lab_ajTest.Text = "按键诊断";
            // 
            // grp_ChannelTest
            // 
            this.grp_ChannelTest.AutoSize = true;
            this.grp_ChannelTest.Controls.Add(this.td_Lab_tdTest);
            this.grp_ChannelTest.Controls.Add(this.dataGV_ChannelTest);
            this.grp_ChannelTest.Controls.Add(this.panel3);
            this.grp_ChannelTest.Controls.Add(this.panel_ChannelStatus);
            this.grp_ChannelTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grp_ChannelTest.Location = new System.Drawing.Point(0, 216);
            this.grp_ChannelTest.Name = "grp_ChannelTest";
            this.grp_ChannelTest.Size = new System.Drawing.Size(1399, 261);
            this.grp_ChannelTest.TabIndex = 3;
            this.grp_ChannelTest.TabStop = false;
            this.grp_ChannelTest.Paint += new System.Windows.Forms.PaintEventHandler(this.grp_ChannelTest_Paint);
            // 
            // td_Lab_tdTest
            // 
            this.td_Lab_tdTest.AutoSize = true;
            this.td_Lab_tdTest.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.td_Lab_tdTest.Location = new System.Drawing.Point(38, 2);
            this.td_Lab_tdTest.Name = "td_Lab_tdTest";
            this.td_Lab_tdTest.Size = new System.Drawing.Size(67, 14);
            this.td_Lab_tdTest.TabIndex = 4;
            this.td_Lab_tdTest.Text = "通道调试";
            // 
            // dataGV_ChannelTest
            // 
            this.dataGV_ChannelTest.AllowUserToAddRows = false;
            this.dataGV_ChannelTest.BackgroundColor = System.Drawing.Color.White;
            this.dataGV_ChannelTest.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGV_ChannelTest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGV_ChannelTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGV_ChannelTest.Location = new System.Drawing.Point(3, 97);
            this.dataGV_ChannelTest.Name = "dataGV_ChannelTest";
            this.dataGV_ChannelTest.ReadOnly = true;
            this.dataGV_ChannelTest.RowHeadersWidth = 150;
            this.dataGV_ChannelTest.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGV_ChannelTest.RowTemplate.Height = 23;
            this.dataGV_ChannelTest.Size = new System.Drawing.Size(1393, 161);
            this.dataGV_ChannelTest.TabIndex = 2;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.td_chk_13);
            this.panel3.Controls.Add(this.td_chk_12);
            this.panel3.Controls.Add(this.td_chk_0);
            this.panel3.Controls.Add(this.td_chk_5);
            this.panel3.Controls.Add(this.td_chk_1);
            this.panel3.Controls.Add(this.td_chk_6);
            this.panel3.Controls.Add(this.td_chk_8);
            this.panel3.Controls.Add(this.td_chk_4);
            this.panel3.Controls.Add(this.td_chk_2);
            this.panel3.Controls.Add(this.td_chk_11);
            this.panel3.Controls.Add(this.td_chk_9);
            this.panel3.Controls.Add(this.td_chk_3);
            this.panel3.Controls.Add(this.td_chk_7);
            this.panel3.Controls.Add(this.td_chk_10);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 68);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1393, 29);
            this.panel3.TabIndex = 0;
            // 
            // td_chk_13
            // 
            this.td_chk_13.AutoSize = true;
            this.td_chk_13.Location = new System.Drawing.Point(1342, 10);
            this.td_chk_13.Name = "td_chk_13";
            this.td_chk_13.Size = new System.Drawing.Size(72, 16);
            this.td_chk_13.TabIndex = 18;
            this.td_chk_13.Text = "预留    ";
            this.td_chk_13.UseVisualStyleBackColor = true;
            // 
            // td_chk_12
            // 
            this.td_chk_12.AutoSize = true;
            this.td_chk_12.Location = new System.Drawing.Point(1250, 10);
            this.td_chk_12.Name = "td_chk_12";
            this.td_chk_12.Size = new System.Drawing.Size(72, 16);
            this.td_chk_12.TabIndex = 17;
            this.td_chk_12.Text = "预留    ";
            this.td_chk_12.UseVisualStyleBackColor = true;
            // 
            // td_chk_0
            // 
            this.td_chk_0.AutoSize = true;
            this.td_chk_0.Location = new System.Drawing.Point(33, 10);
            this.td_chk_0.Name = "td_chk_0";
            this.td_chk_0.Size = new System.Drawing.Size(72, 16);
            this.td_chk_0.TabIndex = 13;
            this.td_chk_0.Text = "时钟    ";
            this.td_chk_0.UseVisualStyleBackColor = true;
            this.td_chk_0.CheckedChanged += new System.EventHandler(this.td_chk_0_CheckedChanged);
            // 
            // td_chk_5
            // 
            this.td_chk_5.AutoSize = true;
            this.td_chk_5.Location = new System.Drawing.Point(526, 10);
            this.td_chk_5.Name = "td_chk_5";
            this.td_chk_5.Size = new System.Drawing.Size(72, 16);
            this.td_chk_5.TabIndex = 8;
            this.td_chk_5.Text = "数据    ";
            this.td_chk_5.UseVisualStyleBackColor = true;
            this.td_chk_5.CheckedChanged += new System.EventHandler(this.td_chk_0_CheckedChanged);
            // 
            // td_chk_1
            // 
            this.td_chk_1.AutoSize = true;
            this.td_chk_1.Location = new System.Drawing.Point(107, 10);
            this.td_chk_1.Name = "td_chk_1";
            this.td_chk_1.Size = new System.Drawing.Size(72, 16);
            this.td_chk_1.TabIndex = 12;
            this.td_chk_1.Text = "分辨率  ";
            this.td_chk_1.UseVisualStyleBackColor = true;
            this.td_chk_1.CheckedChanged += new System.EventHandler(this.td_chk_0_CheckedChanged);
            // 
            // td_chk_6
            // 
            this.td_chk_6.AutoSize = true;
            this.td_chk_6.Location = new System.Drawing.Point(672, 10);
            this.td_chk_6.Name = "td_chk_6";
            this.td_chk_6.Size = new System.Drawing.Size(72, 16);
            this.td_chk_6.TabIndex = 9;
            this.td_chk_6.Text = "CP      ";
            this.td_chk_6.UseVisualStyleBackColor = true;
            this.td_chk_6.CheckedChanged += new System.EventHandler(this.td_chk_0_CheckedChanged);
            // 
            // td_chk_8
            // 
            this.td_chk_8.AutoSize = true;
            this.td_chk_8.Location = new System.Drawing.Point(897, 10);
            this.td_chk_8.Name = "td_chk_8";
            this.td_chk_8.Size = new System.Drawing.Size(72, 16);
            this.td_chk_8.TabIndex = 11;
            this.td_chk_8.Text = "信噪比  ";
            this.td_chk_8.UseVisualStyleBackColor = true;
            this.td_chk_8.CheckedChanged += new System.EventHandler(this.td_chk_0_CheckedChanged);
            // 
            // td_chk_4
            // 
            this.td_chk_4.AutoSize = true;
            this.td_chk_4.Location = new System.Drawing.Point(431, 10);
            this.td_chk_4.Name = "td_chk_4";
            this.td_chk_4.Size = new System.Drawing.Size(72, 16);
            this.td_chk_4.TabIndex = 10;
            this.td_chk_4.Text = "增益    ";
            this.td_chk_4.UseVisualStyleBackColor = true;
            this.td_chk_4.CheckedChanged += new System.EventHandler(this.td_chk_0_CheckedChanged);
            // 
            // td_chk_2
            // 
            this.td_chk_2.AutoSize = true;
            this.td_chk_2.Location = new System.Drawing.Point(224, 10);
            this.td_chk_2.Name = "td_chk_2";
            this.td_chk_2.Size = new System.Drawing.Size(72, 16);
            this.td_chk_2.TabIndex = 16;
            this.td_chk_2.Text = "基线调整";
            this.td_chk_2.UseVisualStyleBackColor = true;
            this.td_chk_2.CheckedChanged += new System.EventHandler(this.td_chk_0_CheckedChanged);
            // 
            // td_chk_11
            // 
            this.td_chk_11.AutoSize = true;
            this.td_chk_11.Location = new System.Drawing.Point(1161, 10);
            this.td_chk_11.Name = "td_chk_11";
            this.td_chk_11.Size = new System.Drawing.Size(72, 16);
            this.td_chk_11.TabIndex = 5;
            this.td_chk_11.Text = "预留    ";
            this.td_chk_11.UseVisualStyleBackColor = true;
            this.td_chk_11.CheckedChanged += new System.EventHandler(this.td_chk_0_CheckedChanged);
            // 
            // td_chk_9
            // 
            this.td_chk_9.AutoSize = true;
            this.td_chk_9.Location = new System.Drawing.Point(988, 10);
            this.td_chk_9.Name = "td_chk_9";
            this.td_chk_9.Size = new System.Drawing.Size(72, 16);
            this.td_chk_9.TabIndex = 15;
            this.td_chk_9.Text = "变化量  ";
            this.td_chk_9.UseVisualStyleBackColor = true;
            this.td_chk_9.CheckedChanged += new System.EventHandler(this.td_chk_0_CheckedChanged);
            // 
            // td_chk_3
            // 
            this.td_chk_3.AutoSize = true;
            this.td_chk_3.Location = new System.Drawing.Point(325, 10);
            this.td_chk_3.Name = "td_chk_3";
            this.td_chk_3.Size = new System.Drawing.Size(72, 16);
            this.td_chk_3.TabIndex = 6;
            this.td_chk_3.Text = "参考电压";
            this.td_chk_3.UseVisualStyleBackColor = true;
            this.td_chk_3.CheckedChanged += new System.EventHandler(this.td_chk_0_CheckedChanged);
            // 
            // td_chk_7
            // 
            this.td_chk_7.AutoSize = true;
            this.td_chk_7.Location = new System.Drawing.Point(794, 10);
            this.td_chk_7.Name = "td_chk_7";
            this.td_chk_7.Size = new System.Drawing.Size(72, 16);
            this.td_chk_7.TabIndex = 14;
            this.td_chk_7.Text = "变化率  ";
            this.td_chk_7.UseVisualStyleBackColor = true;
            this.td_chk_7.CheckedChanged += new System.EventHandler(this.td_chk_0_CheckedChanged);
            // 
            // td_chk_10
            // 
            this.td_chk_10.AutoSize = true;
            this.td_chk_10.Location = new System.Drawing.Point(1080, 10);
            this.td_chk_10.Name = "td_chk_10";
            this.td_chk_10.Size = new System.Drawing.Size(72, 16);
            this.td_chk_10.TabIndex = 7;
            this.td_chk_10.Text = "预留    ";
            this.td_chk_10.UseVisualStyleBackColor = true;
            this.td_chk_10.CheckedChanged += new System.EventHandler(this.td_chk_0_CheckedChanged);
            // 
            // panel_ChannelStatus
            // 
            this.panel_ChannelStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_ChannelStatus.Enabled = false;
            this.panel_ChannelStatus.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panel_ChannelStatus.Location = new System.Drawing.Point(3, 17);
            this.panel_ChannelStatus.Name = "panel_ChannelStatus";
            this.panel_ChannelStatus.Size = new System.Drawing.Size(1393, 51);
            this.panel_ChannelStatus.TabIndex = 1;
            // 
            // timer_Status
            // 
            this.timer_Status.Interval = 500;
            this.timer_Status.Tick += new System.EventHandler(this.timer_Status_Tick);
            // 
            // openParFile
            // 
            this.openParFile.FileName = "MySetting.tkp";
            this.openParFile.Filter = "tkp File(*.tkp)|*.tkp";
            // 
            // saveParFile
            // 
            this.saveParFile.FileName = "MySetting.tkp";
            this.saveParFile.Filter = "tkp File(*.tkp)|*.tkp";
            // 
            // JaldaNo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1399, 691);
            this.Controls.Add(this.grp_ChannelTest);
            this.Controls.Add(this.grp_AJZD_Main);
            this.Controls.Add(this.grp_par);
            this.Controls.Add(this.ms_pin);
            this.MainMenuStrip = this.ms_pin;
            this.Name = "JaldaNo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "高灵敏度触控调试软件(Debug 20160627)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.JaldaNo_FormClosing);
            this.Load += new System.EventHandler(this.JaldaNo_Load);
            this.Shown += new System.EventHandler(this.JaldaNo_Shown);
            this.Resize += new System.EventHandler(this.JaldaNo_Resize);
            this.ms_pin.ResumeLayout(false);
            this.ms_pin.PerformLayout();
            this.grp_par.ResumeLayout(false);
            this.grp_par.PerformLayout();
            this.panel_Par_Channel.ResumeLayout(false);
            this.panel_Par_Channel.PerformLayout();
            this.panel_Par_Par.ResumeLayout(false);
            this.grp_AJZD_Main.ResumeLayout(false);
            this.grp_AJZD_Main.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.grp_AJZD_Bottom.ResumeLayout(false);
            this.grp_AJZD_Bottom.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.grp_AJZD_Main_Left.ResumeLayout(false);
            this.grp_AJZD_Main_Left.PerformLayout();
            this.grp_ChannelTest.ResumeLayout(false);
            this.grp_ChannelTest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGV_ChannelTest)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MenuStrip ms_pin;
        private System.Windows.Forms.ToolStripMenuItem MenuItemM_Update;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_UpdateMCU;
        private System.Windows.Forms.ToolStripMenuItem MenuItemM_Language;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ChinaSimple;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_ChinaFT;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_English;
        private System.Windows.Forms.ToolStripMenuItem MenuItemM_About;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_Help;
        private System.Windows.Forms.ToolStripMenuItem MenuItem_About;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 滑条测试ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem testMenuToolStripMenuItem;
        private System.Windows.Forms.GroupBox grp_par;
        private System.Windows.Forms.CheckBox par_chk_allSelect;
        private System.Windows.Forms.CheckBox par_chk_reSelect;
        private System.Windows.Forms.Button btn_pinTochannel;
        private System.Windows.Forms.Panel panel_Par_Channel;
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
        private System.Windows.Forms.Panel panel_Par_Par;
        private System.Windows.Forms.Label par_lab_13;
        private System.Windows.Forms.Label par_lab_8;
        private System.Windows.Forms.Label par_lab_3;
        private System.Windows.Forms.Label par_lab_12;
        private System.Windows.Forms.Label par_lab_7;
        private System.Windows.Forms.Label par_lab_2;
        private System.Windows.Forms.Label par_lab_11;
        private System.Windows.Forms.Label par_lab_10;
        private System.Windows.Forms.Label par_lab_6;
        private System.Windows.Forms.Label par_lab_5;
        private System.Windows.Forms.Label par_lab_9;
        private System.Windows.Forms.Label par_lab_1;
        private System.Windows.Forms.Label par_lab_4;
        private System.Windows.Forms.ComboBox par_cmb_13;
        private System.Windows.Forms.Label par_lab_0;
        private System.Windows.Forms.ComboBox par_cmb_8;
        private System.Windows.Forms.ComboBox par_cmb_12;
        private System.Windows.Forms.Label par_lab_IC;
        private System.Windows.Forms.ComboBox par_cmb_7;
        private System.Windows.Forms.ComboBox par_cmb_11;
        private System.Windows.Forms.ComboBox par_cmb_3;
        private System.Windows.Forms.ComboBox par_cmb_6;
        private System.Windows.Forms.ComboBox par_cmb_10;
        private System.Windows.Forms.ComboBox par_cmb_2;
        private System.Windows.Forms.ComboBox par_cmb_5;
        private System.Windows.Forms.ComboBox par_cmb_9;
        private System.Windows.Forms.ComboBox par_cmb_1;
        private System.Windows.Forms.ComboBox par_cmb_4;
        private System.Windows.Forms.ComboBox par_cmb_0;
        private System.Windows.Forms.ComboBox par_cmb_IC;
        private System.Windows.Forms.Button par_btn_LockChannel;
        private System.Windows.Forms.Button par_btn_Output;
        private System.Windows.Forms.Button par_btn_Input;
        private System.Windows.Forms.Label par_Lab_ParSet;
        private System.Windows.Forms.GroupBox grp_AJZD_Main;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grp_AJZD_Bottom;
        private System.Windows.Forms.Button btn_key_slider_test;
        private System.Windows.Forms.Label aj_Lab_AdjSchemeInformation;
        private System.Windows.Forms.Label aj_Lab_TestResultInformation;
        private System.Windows.Forms.Button aj_btn_WaveForm;
        private System.Windows.Forms.Label aj_Lab_AdjScheme;
        private System.Windows.Forms.Label aj_Lab_TestResult;
        private System.Windows.Forms.Button aj_btn_StartStop;
        private System.Windows.Forms.Button aj_btn_OutputConfig;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox grp_AJZD_Main_Right;
        private System.Windows.Forms.GroupBox grp_AJZD_Main_Left;
        private System.Windows.Forms.Label aj_lab_Curr;
        private System.Windows.Forms.Label aj_lab_Information;
        private System.Windows.Forms.Label aj_lab_CurrTd;
        private System.Windows.Forms.Label aj_Lab_ajTest;
        private System.Windows.Forms.GroupBox grp_ChannelTest;
        private System.Windows.Forms.Label td_Lab_tdTest;
        private System.Windows.Forms.DataGridView dataGV_ChannelTest;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox td_chk_13;
        private System.Windows.Forms.CheckBox td_chk_12;
        private System.Windows.Forms.CheckBox td_chk_0;
        private System.Windows.Forms.CheckBox td_chk_5;
        private System.Windows.Forms.CheckBox td_chk_1;
        private System.Windows.Forms.CheckBox td_chk_6;
        private System.Windows.Forms.CheckBox td_chk_8;
        private System.Windows.Forms.CheckBox td_chk_4;
        private System.Windows.Forms.CheckBox td_chk_2;
        private System.Windows.Forms.CheckBox td_chk_11;
        private System.Windows.Forms.CheckBox td_chk_9;
        private System.Windows.Forms.CheckBox td_chk_3;
        private System.Windows.Forms.CheckBox td_chk_7;
        private System.Windows.Forms.CheckBox td_chk_10;
        private System.Windows.Forms.Panel panel_ChannelStatus;
        private System.Windows.Forms.Timer timer_Status;
        private System.Windows.Forms.OpenFileDialog openParFile;
        private System.Windows.Forms.SaveFileDialog saveParFile;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip tip_hander;
    }
}
