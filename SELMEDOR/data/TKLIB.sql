-- TKLIB.sql: the chip library, kept as plain SQL so it can be read and reviewed.
-- The build turns it into TKLIB.syw next to SELMEDOR.exe (SELMEDOR.csproj, target
-- BuildChipLibrary: sqlite3 TKLIB.syw < data/TKLIB.sql). The program reads it through
-- SYSQLite.AccessSQLite (stubs/AccessSQLite.cs) as the tables IC (IC1/IC2/IC3 by language),
-- Language, Analyze and Version.

BEGIN TRANSACTION;

-- ---------------------------------------------------------------------------------------------
-- Version: the library version is column 1 of the last row (JaldaNo.CommandsHeaderMenus.cs,
-- "Update MCU library"; TKlocal.txt mcuversion holds the same number).
-- ---------------------------------------------------------------------------------------------
CREATE TABLE Version (ID INTEGER PRIMARY KEY, Version TEXT);
INSERT INTO Version (ID, Version) VALUES (1, '1.0');

-- ---------------------------------------------------------------------------------------------
-- Analyze: bit offsets of the six parameter bytes sent to the board (PublicClass.Len6ToLen6).
-- 0, 8, 16 ... 40 packs one byte per parameter.
-- ---------------------------------------------------------------------------------------------
CREATE TABLE Analyze (ID INTEGER PRIMARY KEY, Place INTEGER);
INSERT INTO Analyze (ID, Place) VALUES (1, 0), (2, 8), (3, 16), (4, 24), (5, 32), (6, 40);

-- ---------------------------------------------------------------------------------------------
-- Language: every text key the program asks PublicClass.GetLanguageInfor for, stored lower case
-- in column 0; column 1 simplified Chinese, 2 traditional Chinese, 3 English (PublicClass.iLG).
-- ToolName is a neutral name. HeaderFile_* lines go into the generated header and start with //.
-- Texts compared with each other by the code (two-state buttons "...1"/"...2", the channel
-- types, the three test menu items) differ.
-- ---------------------------------------------------------------------------------------------
CREATE TABLE Language (Name TEXT PRIMARY KEY, SimplifiedChinese TEXT, TraditionalChinese TEXT, English TEXT);
INSERT INTO Language (Name, SimplifiedChinese, TraditionalChinese, English) VALUES
-- main window
('toolname', 'TK', 'TK', 'TK'),
('productname', '触摸按键调试工具', '觸摸按鍵調試工具', ' Touch Key Tuning Tool'),
('par_lab_ic', 'IC型号', 'IC型號', 'IC model'),
('par_lab_parset', '参数设置', '參數設置', 'Parameters'),
('par_chk_allselect', '全选', '全選', 'All'),
('par_chk_reselect', '反选', '反選', 'Inv.'),
('par_btn_lockchannel1', '锁定通道', '鎖定通道', 'Lock channels'),
('par_btn_lockchannel2', '解锁通道', '解鎖通道', 'Unlock channels'),
('par_btn_input', '导入参数配置', '導入參數配置', 'Import parameters'),
('par_btn_output', '导出参数配置', '導出參數配置', 'Export parameters'),
('par_msg_outputsucc', '参数配置导出成功！', '參數配置導出成功！', 'Parameters exported.'),
('par_mag_outputfail', '参数配置导出失败！', '參數配置導出失敗！', 'Exporting the parameters failed!'),
('menu_tk_pin', '通道配置', '通道配置', 'Channel setup'),
('btn_key_slider_test', '按键/滑条/滑轮测试', '按鍵/滑條/滑輪測試', 'Key/slider/wheel test'),
('td_lab_tdtest', '通道调试', '通道調試', 'Channel tuning'),
('aj_lab_ajtest', '按键诊断', '按鍵診斷', 'Key diagnosis'),
('aj_lab_currtd', '当前测试通道:', '當前測試通道:', 'Current channel:'),
('aj_lab_testresult', '诊断结果:', '診斷結果:', 'Result:'),
('aj_lab_adjscheme', '调整方案:', '調整方案:', 'Advice:'),
('aj_btn_startstop1', '启动诊断', '啟動診斷', 'Start diagnosis'),
('aj_btn_startstop2', '停止诊断', '停止診斷', 'Stop diagnosis'),
('aj_btn_waveform', '数据波形', '數據波形', 'Waveform'),
('aj_btn_outputconfig', '导出配置信息', '導出配置資訊', 'Write header file'),
('aj_msg_outputsucc', '配置信息导出成功！', '配置資訊導出成功！', 'Header file written.'),
('aj_msg_outputfail', '配置信息导出失败！', '配置資訊導出失敗！', 'Writing the header file failed!'),
('aj_msg_sigtestfail', '还有通道未调试成功，请先完成各通道的调试！', '還有通道未調試成功，請先完成各通道的調試！', 'Some channels have not passed tuning yet. Tune every channel first!'),
('aj_step41', '请准备触摸下一个按键...', '請準備觸摸下一個按鍵...', 'Get ready to touch the next key...'),
('aj_step42', '数据采集完成，正在分析...', '數據採集完成，正在分析...', 'Sampling done, analysing...'),
('resultpass', '诊断通过，按键之间没有明显干扰。', '診斷通過，按鍵之間沒有明顯干擾。', 'Passed: no crosstalk between the keys.'),
('noajustrequirment', '无需调整。', '無需調整。', 'No change needed.'),
('seriousinfluence', '相互干扰严重。', '相互干擾嚴重。', 'interfere strongly with each other.'),
('ajustlayoutlines', '请调整以下按键的走线：', '請調整以下按鍵的走線：', 'Re-route these keys: '),
('distance', '加大它们之间的距离。', '加大它們之間的距離。', 'increase the spacing between them.'),
('main_m_update', '升级(&U)', '升級(&U)', '&Update'),
('main_updatemcu', '升级MCU库', '升級MCU庫', 'Update MCU library'),
('main_mcuupdateinfor', 'MCU库升级成功！', 'MCU庫升級成功！', 'MCU library updated.'),
('main_m_about', '关于(&A)', '關於(&A)', '&About'),
('main_help', '帮助', '幫助', 'Help'),
('main_aboutsoft', '关于软件', '關於軟體', 'About'),
('about_lab_softver', '软件版本：', '軟體版本：', 'Software version: '),
('about_lab_mcuver', '芯片库版本：', '晶片庫版本：', 'Chip library version: '),
('msg_lab_infor', '正在读取校准参数，请稍候...', '正在讀取校準參數，請稍候...', 'Reading the calibration parameters, please wait...'),
('main_l_language', '语言(&L)', '語言(&L)', '&Language'),
('main_l_chiansimple', '简体中文', '簡體中文', 'Simplified Chinese'),
('main_l_chinaft', '繁体中文', '繁體中文', 'Traditional Chinese'),
('main_l_english', 'English', 'English', 'English'),
('main_l_infor', '语言已更改，重新启动软件后生效。', '語言已更改，重新啟動軟體後生效。', 'Language changed. It takes effect after a restart.'),
('main_exit_infor', '确定要退出吗？', '確定要退出嗎？', 'Exit the tool?'),
('main_exit_title', '退出', '退出', 'Exit'),
('main_parerror', '参数读取错误！', '參數讀取錯誤！', 'Reading the parameters failed!'),
('wave_msg1', '请先选择通道！', '請先選擇通道！', 'Select channels first!'),
('configchannel', '请先配置通道！', '請先配置通道！', 'Set up the channels first!'),
('通道调教', '通道调试', '通道調試', 'Channel tuning'),
('并联通道', '并联通道', '並聯通道', 'Parallel group '),
-- error codes (PublicClass.GetoErrorCodeInfor)
('pub_oerrorcode1', '未找到测试板，请检查USB连接！', '未找到測試板，請檢查USB連接！', 'Test board not found. Check the USB connection!'),
('pub_oerrorcode2', '通讯错误，请检查连线！', '通訊錯誤，請檢查連線！', 'Communication error. Check the wiring!'),
('pub_oerrorcode21', '参数不足！', '參數不足！', 'Not enough parameters!'),
('pub_oerrorcode31', '数据错误，不可用！', '數據錯誤，不可用！', 'Bad data, not usable!'),
('pub_oerrorcode32', '通讯超时！', '通訊超時！', 'Communication timed out!'),
('pub_oerrorcode99', '测试板执行命令失败！', '測試板執行命令失敗！', 'The test board could not run the command!'),
('pub_oerrorcode100', '数据处理异常！', '數據處理異常！', 'Error while handling the reply!'),
('pub_outrange', '输入值超出范围！', '輸入值超出範圍！', 'Value out of range!'),
('pub_pjparexist', '芯片库中缺少参数解析表！', '晶片庫中缺少參數解析表！', 'The chip library has no parameter layout table!'),
-- single channel / parallel group tuning
('sig_formname', '单通道调试', '單通道調試', 'Channel tuning'),
('sig_lab_parset', '触控参数设置', '觸控參數設置', 'Touch parameters'),
('sig_lab_currchannel', '当前调试通道:', '當前調試通道:', 'Channel:'),
('sig_lab_cond', '界定条件', '界定條件', 'Limits'),
('sig_btn_startstop1', '启动调试', '啟動調試', 'Start tuning'),
('sig_btn_startstop2', '停止调试', '停止調試', 'Stop tuning'),
('sig_step1', '第一步：请不要触摸按键', '第一步：請不要觸摸按鍵', 'Step 1: do not touch the key'),
('sig_step2', '第二步：请触摸并按住按键', '第二步：請觸摸並按住按鍵', 'Step 2: touch and hold the key'),
('sig_reading', '，正在读取数据...', '，正在讀取數據...', ', reading data...'),
('sig_step4', '数据读取成功，开始计算...', '數據讀取成功，開始計算...', 'Data read, calculating...'),
('sig_step5', '本次调试过程结束。', '本次調試過程結束。', 'Tuning run finished.'),
('当前通道调试成功.', '当前通道调试成功。', '當前通道調試成功。', 'Channel passed.'),
('当前通道调试失败.', '当前通道调试失败。', '當前通道調試失敗。', 'Channel failed.'),
-- the limits line: condinformation + full scale + cpcapability + CP limit + snr + SNR limit
--                  + diffvalue + delta limit + dataajustvalue + min + "《N《" + max
('sig_lab_condinformation', '界定条件：满量程=', '界定條件：滿量程=', 'Limits: full scale='),
('cpcapability', '，CP<', '，CP<', ', CP<'),
('snr', '，信噪比≥', '，信噪比≥', ', SNR>='),
('diffvalue', '，变化量>', '，變化量>', ', delta>'),
('dataajustvalue', '，微调值 ', '，微調值 ', ', fine tune '),
('thredhold', '阈值系数：触发阈值 = 变化量 × 阈值系数 × 10%，写入配置文件时高字节在前', '閾值係數：觸發閾值 = 變化量 × 閾值係數 × 10%，寫入配置檔案時高位元組在前', 'Threshold coefficient: trigger level = delta x coefficient x 10%, written to the header high byte first'),
-- pins and parallel groups (FormPin)
('tk_pin_description', '单击管脚选择或取消按键通道；芯片支持接近感应时，鼠标停在管脚上可选择通道类型。', '單擊管腳選擇或取消按鍵通道；晶片支援接近感應時，滑鼠停在管腳上可選擇通道類型。', 'Click a pin to select or clear it as a key channel. On chips with proximity sensing, rest the mouse on a pin to choose the channel type.'),
('channel_type_key', '按键通道', '按鍵通道', 'Key channel'),
('channel_type_near', '接近感应通道', '接近感應通道', 'Proximity channel'),
('设置并联通道', '设置并联通道', '設置並聯通道', 'Define parallel group'),
('已设置信息', '已设置信息', '已設置資訊', 'Groups defined'),
('配置常规通道', '配置常规通道', '配置常規通道', 'Channels'),
('配置并联通道', '配置并联通道', '配置並聯通道', 'Parallel groups'),
-- waveform
('wave_formname', '波形和数据', '波形和數據', 'Waveform and data'),
('wave_tabpage_wave', '波形图', '波形圖', 'Waveform'),
('wave_tabpage_datalist', '数据列表', '數據列表', 'Data'),
('wave_lab_tkinfor1', '单通道调试', '單通道調試', 'Single channel'),
('wave_lab_tkinfor2', '多通道调试', '多通道調試', 'All channels'),
('并联通道调试', '并联通道调试', '並聯通道調試', 'Parallel group'),
('wave_lab_wavetype', '图形类型', '圖形類型', 'Curve'),
('wave_lab_interval', '刷新时间(ms)', '刷新時間(ms)', 'Refresh (ms)'),
('wave_btn_startstop1', '启动', '啟動', 'Start'),
('wave_btn_startstop2', '停止', '停止', 'Stop'),
('wave_btn_clear', '清空', '清空', 'Clear'),
('wave_btn_export', '导出数据', '導出數據', 'Export data'),
('wav_msg_datasavefinish', '数据保存完成！', '數據保存完成！', 'Data saved.'),
('wave_set_error', '参数设置失败！', '參數設置失敗！', 'Sending the settings failed!'),
('waveoperationdecription', '滚动鼠标滚轮缩放波形，按住鼠标拖动可平移波形。', '滾動滑鼠滾輪縮放波形，按住滑鼠拖動可平移波形。', 'Turn the mouse wheel to zoom, drag to move the curves.'),
('par_lab_selchannel', '通道选择', '通道選擇', 'Channels'),
-- key, slider and wheel tests
('lab_tk_key_name', '按键测试', '按鍵測試', 'Key test'),
('slider_test', '滑条测试', '滑條測試', 'Slider test'),
('button_wheel_test', '滑轮测试', '滑輪測試', 'Wheel test'),
('slider_scale', '刻度', '刻度', 'Scale'),
('slider_scale_set', '刻度设置', '刻度設置', 'Scale setting'),
('slider_status', '滑条状态', '滑條狀態', 'Slider position'),
('wheel_status', '滑轮状态', '滑輪狀態', 'Wheel position'),
('slider_reset', '重置', '重置', 'Reset'),
('slider_order', '请先按顺序选择滑条或滑轮的通道！', '請先按順序選擇滑條或滑輪的通道！', 'Select the slider or wheel channels in order first!'),
('clockwise', '顺时针', '順時針', 'Clockwise'),
('anticlockwise', '逆时针', '逆時針', 'Anticlockwise'),
('closewnd_error', '测试正在运行，请先停止再关闭窗口！', '測試正在運行，請先停止再關閉視窗！', 'The test is running. Stop it before closing the window!'),
-- update check
('download_text', '下载', '下載', 'Download'),
('download_lab_infor', '检测到新版本：', '檢測到新版本：', 'New version found:'),
('download_lab_soft', '软件下载地址', '軟體下載地址', 'Software download'),
('download_lab_mcu', 'MCU库下载地址', 'MCU庫下載地址', 'MCU library download'),
('download_btn_download', '下载', '下載', 'Download'),
('download_btn_ok', '取消', '取消', 'Cancel'),
-- header file S_TouchKeyCFG.h (PublicClass.WriteHeadFile)
('headerfile_copyright_common', '// 版权说明  : 本文件由TK触摸按键调试工具生成', '// 版權說明  : 本檔案由TK觸摸按鍵調試工具生成', '// Copyright : generated by the TK touch key tuning tool'),
('headerfile_filename', '// 文件名称  : S_TouchKeyCFG.h', '// 檔案名稱  : S_TouchKeyCFG.h', '// File name : S_TouchKeyCFG.h'),
('headerfile_author', '// 作    者  : TK触摸按键调试工具', '// 作    者  : TK觸摸按鍵調試工具', '// Author    : TK touch key tuning tool'),
('headerfile_function', '// 功能描述  : 触摸按键通道与参数配置', '// 功能描述  : 觸摸按鍵通道與參數配置', '// Function  : touch key channels and parameters'),
('headerfile_version', '// 版    本  : V1.0', '// 版    本  : V1.0', '// Version   : V1.0'),
('headerfile_record', '// 修改记录  : 由工具生成，请勿手动修改', '// 修改記錄  : 由工具生成，請勿手動修改', '// History   : generated, do not edit by hand');

-- ---------------------------------------------------------------------------------------------
-- IC1 (simplified Chinese), IC2 (traditional Chinese), IC3 (English): one row per chip model,
-- the same rows in each, only the captions translated. Read by JaldaNo.cs
-- par_cmb_IC_SelectedIndexChanged, JaldaNo.PinsTestsStart.cs TKPRSSet, SingleChannelTestForm,
-- CombineForm.
--   ICName              model name shown in the list (no ':')
--   Type                chip family for TKAlgorithmClass.SOCAPI_SingleChannelDebug (0..6)
--   SupportFS           1: pins can be set as proximity channels (FormPin)
--   SupportParallel, SupportExpandParam, ARM, SupportFSNewProtocol, SupportCMODCfg
--                       'True' / 'False' (Convert.ToBoolean)
--   ChannelCount        decimal bit mask of the usable channels, bit n = TKn
--   ParameterOption     bit mask over the 16 setting slots Lable0..15 / Value0..15 (at most 14
--                       set); slot 10 doubles the CP result when not 0, slot 12 is the tuning
--                       mode (0 = calibrate with the board's auto-adjust), slot 13 is VDD in mV
--   ValueN              '#code:text code:text' list, '*lo-hi' range, '$lo-hi' editable range
--                       (PublicClass.OptDBValue); ValueN_Default is the code chosen first
--   TKParameterOption   bit mask over the per-channel columns TKLable0..13:
--                       0..4 the codes sent to the board, TKCFG value 1..5 in TKAlgorithmClass
--                       (0 clock: divider - 1, 1 resolution, 2 baseline adjust: index of the
--                       correction table, 3 reference voltage: full scale, 4 threshold
--                       coefficient in 10 %), 5..6 the expanded parameters (justAdj, EMC
--                       mode), 7..12 the results (baseline, CP, SNR, change in 1/1000, delta,
--                       fine tune HA)
--   Pins                package pin count (up to 28 drawn on two sides, more on four)
--   TKToPin             'TKn:pin' lines separated by LF
-- ---------------------------------------------------------------------------------------------
CREATE TABLE IC1 (
    ID INTEGER PRIMARY KEY, ICName TEXT, Type INTEGER,
    SupportFS INTEGER, SupportFSNewProtocol TEXT, SupportParallel TEXT, SupportCMODCfg TEXT, SupportExpandParam TEXT, ARM TEXT,
    ChannelCount TEXT, ParameterOption INTEGER,
    Lable0 TEXT, Lable1 TEXT, Lable2 TEXT, Lable3 TEXT, Lable4 TEXT, Lable5 TEXT, Lable6 TEXT, Lable7 TEXT,
    Lable8 TEXT, Lable9 TEXT, Lable10 TEXT, Lable11 TEXT, Lable12 TEXT, Lable13 TEXT, Lable14 TEXT, Lable15 TEXT,
    Value0 TEXT, Value1 TEXT, Value2 TEXT, Value3 TEXT, Value4 TEXT, Value5 TEXT, Value6 TEXT, Value7 TEXT,
    Value8 TEXT, Value9 TEXT, Value10 TEXT, Value11 TEXT, Value12 TEXT, Value13 TEXT, Value14 TEXT, Value15 TEXT,
    Value0_Default TEXT, Value1_Default TEXT, Value2_Default TEXT, Value3_Default TEXT,
    Value4_Default TEXT, Value5_Default TEXT, Value6_Default TEXT, Value7_Default TEXT,
    Value8_Default TEXT, Value9_Default TEXT, Value10_Default TEXT, Value11_Default TEXT,
    Value12_Default TEXT, Value13_Default TEXT, Value14_Default TEXT, Value15_Default TEXT,
    TKParameterOption INTEGER,
    TKLable0 TEXT, TKLable1 TEXT, TKLable2 TEXT, TKLable3 TEXT, TKLable4 TEXT, TKLable5 TEXT, TKLable6 TEXT,
    TKLable7 TEXT, TKLable8 TEXT, TKLable9 TEXT, TKLable10 TEXT, TKLable11 TEXT, TKLable12 TEXT, TKLable13 TEXT,
    TKValue0 TEXT, TKValue1 TEXT, TKValue2 TEXT, TKValue3 TEXT, TKValue4 TEXT, TKValue5 TEXT, TKValue6 TEXT,
    TKValue0_Default TEXT, TKValue1_Default TEXT, TKValue2_Default TEXT, TKValue3_Default TEXT,
    TKValue4_Default TEXT, TKValue5_Default TEXT, TKValue6_Default TEXT,
    Pins INTEGER, TKToPin TEXT
);

-- TK51-16: a plain 8051-style chip. 16 key channels, 20 pins, no parallel groups, no proximity
-- channels, no expanded parameters. Family 0: baseline between 0.35 and 0.9 of full scale
-- (reference voltage x 2048 / (clock + 1); defaults 10 x 2048 / 4 = 5120), HA 3..12, baseline
-- adjust 0..7. Settings: slots 0 1 2 4 5 6 7 9 12 13 (13047); results: columns 0..4, 7..12 (8095).
INSERT INTO IC1 (ID, ICName, Type, SupportFS, SupportFSNewProtocol, SupportParallel, SupportCMODCfg, SupportExpandParam, ARM,
                 ChannelCount, ParameterOption, TKParameterOption, Pins, TKToPin)
VALUES (1, 'TK51-16', 0, 0, 'False', 'False', 'False', 'False', 'False',
        '65535', 13047, 8095, 20,
'TK0:2
TK1:3
TK2:4
TK3:5
TK4:6
TK5:7
TK6:8
TK7:9
TK8:12
TK9:13
TK10:14
TK11:15
TK12:16
TK13:17
TK14:18
TK15:19');

-- TKM0-32: an ARM chip with parallel groups, proximity channels and expanded parameters.
-- 32 channels, 48 pins. Family 3: baseline below 0.8 of full scale (reference voltage x 4000 /
-- (clock + 1); defaults 10 x 4000 / 4 = 10000), HA 0..254 on ARM, baseline adjust 0..15.
-- Settings: all slots 0..13 (16383); results: columns 0..12 (8191).
INSERT INTO IC1 (ID, ICName, Type, SupportFS, SupportFSNewProtocol, SupportParallel, SupportCMODCfg, SupportExpandParam, ARM,
                 ChannelCount, ParameterOption, TKParameterOption, Pins, TKToPin)
VALUES (2, 'TKM0-32', 3, 1, 'True', 'True', 'False', 'True', 'True',
        '4294967295', 16383, 8191, 48,
'TK0:3
TK1:4
TK2:5
TK3:6
TK4:7
TK5:8
TK6:9
TK7:10
TK8:15
TK9:16
TK10:17
TK11:18
TK12:19
TK13:20
TK14:21
TK15:22
TK16:27
TK17:28
TK18:29
TK19:30
TK20:31
TK21:32
TK22:33
TK23:34
TK24:39
TK25:40
TK26:41
TK27:42
TK28:43
TK29:44
TK30:45
TK31:46');

-- Codes and ranges (the same in every language).
UPDATE IC1 SET
    Value3 = '*1-8', Value5 = '*1-10', Value6 = '$1-60', Value8 = '*1-10', Value9 = '*1-8',
    Value0_Default = '0', Value1_Default = '1', Value2_Default = '1', Value3_Default = '4',
    Value4_Default = '0', Value5_Default = '3', Value6_Default = '10', Value7_Default = '10',
    Value8_Default = '5', Value9_Default = '4', Value10_Default = '0', Value11_Default = '1',
    Value12_Default = '0',
    TKValue0 = '*0-15', TKValue1 = '*0-15', TKValue3 = '*1-31', TKValue4 = '*1-10',
    TKValue0_Default = '3', TKValue1_Default = '4', TKValue3_Default = '10', TKValue4_Default = '5';
-- TKValue5 for every chip: the channel tuning form sends combo 5 in byte 5 even when hidden.
UPDATE IC1 SET TKValue2 = '*0-7', TKValue2_Default = '2', Value13_Default = '5000',
    TKValue5 = '*0-15', TKValue5_Default = '0'
    WHERE ICName = 'TK51-16';
UPDATE IC1 SET TKValue2 = '*0-15', TKValue2_Default = '4', Value13_Default = '3300',
    TKValue5 = '*0-15', TKValue6 = '*0-15', TKValue5_Default = '0', TKValue6_Default = '0'
    WHERE ICName = 'TKM0-32';

-- IC2 and IC3 start as copies of IC1; the captions of each language follow.
CREATE TABLE IC2 (
    ID INTEGER PRIMARY KEY, ICName TEXT, Type INTEGER,
    SupportFS INTEGER, SupportFSNewProtocol TEXT, SupportParallel TEXT, SupportCMODCfg TEXT, SupportExpandParam TEXT, ARM TEXT,
    ChannelCount TEXT, ParameterOption INTEGER,
    Lable0 TEXT, Lable1 TEXT, Lable2 TEXT, Lable3 TEXT, Lable4 TEXT, Lable5 TEXT, Lable6 TEXT, Lable7 TEXT,
    Lable8 TEXT, Lable9 TEXT, Lable10 TEXT, Lable11 TEXT, Lable12 TEXT, Lable13 TEXT, Lable14 TEXT, Lable15 TEXT,
    Value0 TEXT, Value1 TEXT, Value2 TEXT, Value3 TEXT, Value4 TEXT, Value5 TEXT, Value6 TEXT, Value7 TEXT,
    Value8 TEXT, Value9 TEXT, Value10 TEXT, Value11 TEXT, Value12 TEXT, Value13 TEXT, Value14 TEXT, Value15 TEXT,
    Value0_Default TEXT, Value1_Default TEXT, Value2_Default TEXT, Value3_Default TEXT,
    Value4_Default TEXT, Value5_Default TEXT, Value6_Default TEXT, Value7_Default TEXT,
    Value8_Default TEXT, Value9_Default TEXT, Value10_Default TEXT, Value11_Default TEXT,
    Value12_Default TEXT, Value13_Default TEXT, Value14_Default TEXT, Value15_Default TEXT,
    TKParameterOption INTEGER,
    TKLable0 TEXT, TKLable1 TEXT, TKLable2 TEXT, TKLable3 TEXT, TKLable4 TEXT, TKLable5 TEXT, TKLable6 TEXT,
    TKLable7 TEXT, TKLable8 TEXT, TKLable9 TEXT, TKLable10 TEXT, TKLable11 TEXT, TKLable12 TEXT, TKLable13 TEXT,
    TKValue0 TEXT, TKValue1 TEXT, TKValue2 TEXT, TKValue3 TEXT, TKValue4 TEXT, TKValue5 TEXT, TKValue6 TEXT,
    TKValue0_Default TEXT, TKValue1_Default TEXT, TKValue2_Default TEXT, TKValue3_Default TEXT,
    TKValue4_Default TEXT, TKValue5_Default TEXT, TKValue6_Default TEXT,
    Pins INTEGER, TKToPin TEXT
);
CREATE TABLE IC3 (
    ID INTEGER PRIMARY KEY, ICName TEXT, Type INTEGER,
    SupportFS INTEGER, SupportFSNewProtocol TEXT, SupportParallel TEXT, SupportCMODCfg TEXT, SupportExpandParam TEXT, ARM TEXT,
    ChannelCount TEXT, ParameterOption INTEGER,
    Lable0 TEXT, Lable1 TEXT, Lable2 TEXT, Lable3 TEXT, Lable4 TEXT, Lable5 TEXT, Lable6 TEXT, Lable7 TEXT,
    Lable8 TEXT, Lable9 TEXT, Lable10 TEXT, Lable11 TEXT, Lable12 TEXT, Lable13 TEXT, Lable14 TEXT, Lable15 TEXT,
    Value0 TEXT, Value1 TEXT, Value2 TEXT, Value3 TEXT, Value4 TEXT, Value5 TEXT, Value6 TEXT, Value7 TEXT,
    Value8 TEXT, Value9 TEXT, Value10 TEXT, Value11 TEXT, Value12 TEXT, Value13 TEXT, Value14 TEXT, Value15 TEXT,
    Value0_Default TEXT, Value1_Default TEXT, Value2_Default TEXT, Value3_Default TEXT,
    Value4_Default TEXT, Value5_Default TEXT, Value6_Default TEXT, Value7_Default TEXT,
    Value8_Default TEXT, Value9_Default TEXT, Value10_Default TEXT, Value11_Default TEXT,
    Value12_Default TEXT, Value13_Default TEXT, Value14_Default TEXT, Value15_Default TEXT,
    TKParameterOption INTEGER,
    TKLable0 TEXT, TKLable1 TEXT, TKLable2 TEXT, TKLable3 TEXT, TKLable4 TEXT, TKLable5 TEXT, TKLable6 TEXT,
    TKLable7 TEXT, TKLable8 TEXT, TKLable9 TEXT, TKLable10 TEXT, TKLable11 TEXT, TKLable12 TEXT, TKLable13 TEXT,
    TKValue0 TEXT, TKValue1 TEXT, TKValue2 TEXT, TKValue3 TEXT, TKValue4 TEXT, TKValue5 TEXT, TKValue6 TEXT,
    TKValue0_Default TEXT, TKValue1_Default TEXT, TKValue2_Default TEXT, TKValue3_Default TEXT,
    TKValue4_Default TEXT, TKValue5_Default TEXT, TKValue6_Default TEXT,
    Pins INTEGER, TKToPin TEXT
);
INSERT INTO IC2 SELECT * FROM IC1;
INSERT INTO IC3 SELECT * FROM IC1;

-- Captions, simplified Chinese. "抗干扰设置" is the text the low-power start looks for.
UPDATE IC1 SET
    Lable0 = '工作类型',       Value0 = '#0:普通模式 1:低功耗模式',
    Lable1 = '抗干扰设置',     Value1 = '#0:关闭 1:开启',
    Lable2 = '采样速度',       Value2 = '#0:慢速 1:中速 2:快速',
    Lable3 = '灵敏度等级',
    Lable4 = '按键类型',       Value4 = '#0:单键有效 1:多键有效',
    Lable5 = '按键确认次数',
    Lable6 = '自动校准时间(s)',
    Lable7 = '按键最长输出',   Value7 = '#0:不限制 10:10秒 30:30秒 60:60秒',
    Lable8 = '隔空距离',
    Lable9 = '滤波K值',
    Lable10 = 'CP倍率',        Value10 = '#0:×1 1:×2',
    Lable11 = '自动调节',      Value11 = '#0:关闭 1:开启',
    Lable12 = '调试模式',      Value12 = '#0:校准调试 1:动态调试',
    Lable13 = '工作电压',      Value13 = '#3300:3.3V 5000:5.0V',
    TKLable0 = '时钟', TKLable1 = '分辨率', TKLable2 = '基线调整', TKLable3 = '参考电压', TKLable4 = '阈值系数',
    TKLable5 = '调整值', TKLable6 = 'EMC模式',
    TKLable7 = '基线', TKLable8 = 'CP', TKLable9 = '信噪比', TKLable10 = '变化率(‰)', TKLable11 = '变化量',
    TKLable12 = '微调值', TKLable13 = '预留';

-- Captions, traditional Chinese. "抗幹擾設置" is the text the low-power start looks for.
UPDATE IC2 SET
    Lable0 = '工作類型',       Value0 = '#0:普通模式 1:低功耗模式',
    Lable1 = '抗幹擾設置',     Value1 = '#0:關閉 1:開啟',
    Lable2 = '採樣速度',       Value2 = '#0:慢速 1:中速 2:快速',
    Lable3 = '靈敏度等級',
    Lable4 = '按鍵類型',       Value4 = '#0:單鍵有效 1:多鍵有效',
    Lable5 = '按鍵確認次數',
    Lable6 = '自動校準時間(s)',
    Lable7 = '按鍵最長輸出',   Value7 = '#0:不限制 10:10秒 30:30秒 60:60秒',
    Lable8 = '隔空距離',
    Lable9 = '濾波K值',
    Lable10 = 'CP倍率',        Value10 = '#0:×1 1:×2',
    Lable11 = '自動調節',      Value11 = '#0:關閉 1:開啟',
    Lable12 = '調試模式',      Value12 = '#0:校準調試 1:動態調試',
    Lable13 = '工作電壓',      Value13 = '#3300:3.3V 5000:5.0V',
    TKLable0 = '時鐘', TKLable1 = '解析度', TKLable2 = '基線調整', TKLable3 = '參考電壓', TKLable4 = '閾值係數',
    TKLable5 = '調整值', TKLable6 = 'EMC模式',
    TKLable7 = '基線', TKLable8 = 'CP', TKLable9 = '信噪比', TKLable10 = '變化率(‰)', TKLable11 = '變化量',
    TKLable12 = '微調值', TKLable13 = '預留';

-- Captions, English. "Anti-interference" is the text the low-power start looks for.
UPDATE IC3 SET
    Lable0 = 'Work mode',            Value0 = '#0:Normal 1:Low-power',
    Lable1 = 'Anti-interference',    Value1 = '#0:Off 1:On',
    Lable2 = 'Sampling speed',       Value2 = '#0:Slow 1:Medium 2:Fast',
    Lable3 = 'Sensitivity level',
    Lable4 = 'Key mode',             Value4 = '#0:Single-key 1:Multi-key',
    Lable5 = 'Debounce count',
    Lable6 = 'Auto calibration (s)',
    Lable7 = 'Longest key output',   Value7 = '#0:Unlimited 10:10s 30:30s 60:60s',
    Lable8 = 'Proximity distance',
    Lable9 = 'Filter K',
    Lable10 = 'CP scale',            Value10 = '#0:x1 1:x2',
    Lable11 = 'Auto adjust',         Value11 = '#0:Off 1:On',
    Lable12 = 'Tuning mode',         Value12 = '#0:Calibrate 1:Dynamic',
    Lable13 = 'Supply voltage',      Value13 = '#3300:3.3V 5000:5.0V',
    TKLable0 = 'Clock', TKLable1 = 'Resolution', TKLable2 = 'Baseline adjust', TKLable3 = 'Reference voltage',
    TKLable4 = 'Thresh. coef.', TKLable5 = 'Adjust value', TKLable6 = 'EMC mode',
    TKLable7 = 'Baseline', TKLable8 = 'CP', TKLable9 = 'SNR', TKLable10 = 'Change ‰', TKLable11 = 'Delta',
    TKLable12 = 'Fine tune', TKLable13 = 'Reserved';

COMMIT;
