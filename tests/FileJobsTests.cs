/*
 * Runs the JaldaNo main form's file jobs end to end: pin selection, parameter file export and
 * import, header generation, chip library update, language switch, About, the startup update check
 * and exit. Each test builds a JaldaNo, clicks its buttons and menu items, and checks named
 * controls, the files it writes, and the library's rows as the sqlite3 command-line tool prints
 * them. TKlocal.txt, TKtoolsupdate.txt and TKLIB.syw beside the host are read and written by the
 * program itself, so tests that create them remove them through Clean in a finally block. A small
 * loopback FTP responder supplies the update file for the startup check.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SELMEDOR;
using Xunit;

namespace tests
{
    // 管脚配置、参数文件导入导出、生成头文件、芯片库升级、切换语言、关于、启动检查更新、退出
    [Collection("board")]
    public class FileJobsTests
    {
        /// <summary>
        /// Shared temp directory for exported .tkp and .h files. It is created once and never
        /// emptied, so tests delete their own target files first.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "tk-filejobs");

        // 程序在 Application.StartupPath（测试时为测试宿主目录）读写 TKlocal.txt、TKLIB.syw
        static string Beside(string name) { return Path.Combine(Application.StartupPath, name); }

        /// <summary>
        /// File.Delete ignores a missing file, so Clean can run in any finally block whatever the
        /// test created.
        /// </summary>
        static void Clean()
        {
            foreach (string name in new[] { "TKlocal.txt", "TKtoolsupdate.txt", "TKLIB.syw" })
                File.Delete(Beside(name));
        }

        /// <summary>
        /// Runs once before the class's first test, so Dir exists before any export writes into it.
        /// </summary>
        static FileJobsTests()
        {
            Directory.CreateDirectory(Dir);
            Ui.Prepare();
        }

        /// <summary>
        /// Runs the sqlite3 tool on db with the SQL on standard input. Closing the input gives
        /// sqlite3 end of input so it exits, and ReadToEnd then collects all printed rows. sqlite3
        /// must be reachable through PATH.
        /// </summary>
        static string Sql(string db, string sql)
        {
            var p = Process.Start(new ProcessStartInfo("sqlite3", "\"" + db + "\"") { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false });
            p.StandardInput.Write(sql);
            p.StandardInput.Close();
            string o = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // Rows print as columns joined by '|'. Removing CR lets multi-row output be compared
            // with "\n"-joined strings.
            return o.Trim().Replace("\r", "");
        }

        [Fact]
        public void PinWindowSetsKeyProximityAndGroupChannelsOnMainForm()
        {
            // The form opens with channel 3 already checked, which the pin window must show as
            // Green.
            using (var f = new JaldaNo("TKM0-32", "", "0", "3", ""))
            {
                Ui.Show(f);
                Color shown3 = Color.Empty;
                Ui.Modal(() => Ui.Get<Button>(f, "btn_pinTochannel").PerformClick(), pin =>
                {
                    Func<string, Label> lab = tk => Ui.Find<Label>(pin, l => tk.Equals(l.Tag));
                    shown3 = lab("TK3").BackColor;                               // 主界面已勾选
                    Ui.Call(lab("TK1"), "OnClick", EventArgs.Empty);             // 点击：按键通道
                    Ui.Call(lab("TK24"), "OnMouseHover", EventArgs.Empty);       // 悬停菜单：接近感应
                    lab("TK24").ContextMenuStrip.Items[0].PerformClick();
                    lab("TK24").ContextMenuStrip.Close();
                    Ui.Get<TabControl>(pin, "tabControl1").SelectedIndex = 1;   // 并联组 TK4、TK5
                    Ui.Get<Button>(pin, "btn_add").PerformClick();
                    // The first CheckBoxComboBox found is the group just added; checking items 4
                    // and 5 yields the channel string "4,5".
                    var group = Ui.Find<PresentationControls.CheckBoxComboBox>(pin, c => true);
                    group.CheckBoxItems[4].Checked = true;
                    group.CheckBoxItems[5].Checked = true;
                    pin.Close();
                });
                CheckBox[] chs = Ui.Get<CheckBox[]>(f, "CHS");
                Assert.Equal(Color.Green, shown3);
                // Checked channels come from four sources: 1 from the click, 3 from the start, 4
                // and 5 from the group, and 24 from the proximity menu. Proximity channel 24 is
                // shown as LawnGreen.
                Assert.Equal(new[] { 1, 3, 4, 5, 24 }, Enumerable.Range(0, 48).Where(i => chs[i].Checked));
                Assert.Equal(Color.LawnGreen, chs[24].BackColor);
                Assert.Equal("4,5", f.listCombineChans[0].channels);
                Assert.Equal(2, f.listCombineChans[0].lstCombineChanns.Count);
            }
        }

        [Fact]
        public void ExportedParameterFileReimportsModelParametersAndChannels()
        {
            string tkp = Path.Combine(Dir, "MySetting.tkp");
            // Deleting first ensures the lines read below come from this export.
            File.Delete(tkp);
            using (var f = new JaldaNo("TKM0-32", "", "1", "2,5:1", ""))
            {
                Ui.Show(f);
                Ui.Get<ComboBox>(f, "par_cmb_6").Text = "25";
                var said = Ui.Modal(() => Ui.Get<Button>(f, "par_btn_Output").PerformClick(), Ui.Pick(tkp), Ui.Press("OK"));
                Assert.Equal("Parameters exported.", said[1]);
            }
            // 第 1 行型号，其后每个可见参数一行，末行通道（":1" 为接近感应）
            string[] lines = File.ReadAllLines(tkp);
            Assert.Equal(16, lines.Length);
            Assert.Equal(new[] { "TKM0-32", "Low-power", "25", "2,5:1" }, new[] { lines[0], lines[1], lines[7], lines[15] });
            // 读入时也认 "序号:值" 的参数行和 "TKn" 的通道
            lines[1] = "0:Low-power";
            lines[15] = "TK2,5:1";
            File.WriteAllLines(tkp, lines);
            using (var f = new JaldaNo())
            {
                Ui.Show(f);
                Ui.Modal(() => Ui.Get<Button>(f, "par_btn_Input").PerformClick(), Ui.Pick(tkp));
                Assert.Equal("TKM0-32", Ui.Get<ComboBox>(f, "par_cmb_IC").Text);
                Assert.Equal(new[] { "Low-power", "25" }, new[] { Ui.Get<ComboBox>(f, "par_cmb_0").Text, Ui.Get<ComboBox>(f, "par_cmb_6").Text });
                // GetSetParInfor is called by name. Low-power must give set[0] = 1, par_cmb_6 must
                // give set[6] = 25, and set[13] must read 3300.
                ushort[] set = (ushort[])Ui.Call(f, "GetSetParInfor");                   // 发给板的设置
                Assert.Equal(new[] { 1, 25, 3300 }, new int[] { set[0], set[6], set[13] });
                CheckBox[] chs = Ui.Get<CheckBox[]>(f, "CHS");
                // Channels 2 and 5 are checked, and 5 is LawnGreen because of its ":1" suffix.
                Assert.Equal(new[] { 2, 5 }, Enumerable.Range(0, 48).Where(i => chs[i].Checked));
                Assert.Equal(Color.LawnGreen, chs[5].BackColor);
            }
        }

        [Fact]
        public void HeaderGoesToStartPathWithoutDialogOrThroughSaveDialog()
        {
            // 启动时给了头文件路径：ARM、扩充参数、低功耗并联组 "1,4"
            string h = Path.Combine(Dir, "S_TouchKeyCFG.h");
            File.Delete(h);
            using (var f = new JaldaNo("TKM0-32", h, "0", "1,2,4", "Lowpower", "1,4"))
            {
                Ui.Locked(f);
                var said = Ui.Modal(() => Ui.Get<Button>(f, "aj_btn_OutputConfig").PerformClick(), Ui.Press("OK"), Ui.Press("OK"));
                Assert.Equal("Header file written.", said[1]);
            }
            string text = File.ReadAllText(h);
            // Channels 1, 2 and 4 give the mask 2 + 4 + 16 = 22 = 0x16.
            Assert.Contains("SOCAPI_SET_TOUCHKEY_CHANNEL\t\t\t\t\t  0x00000016", text);
            Assert.Contains("const unsigned int TKCFG[17]", text);
            // Three rows, one per selected channel.
            Assert.Contains("const unsigned char TKChannelCfg[3][10]", text);
            // The group "1,4" sets bits 1 and 4, which is 0x12. Stripping CR makes the check hold
            // for either line ending.
            Assert.Contains("const unsigned char TKCombineChannels[1][16]={\n0x12,0x00,", text.Replace("\r", ""));
            // After the header is written, the test expects MySetting.tkp in Dir to start with the
            // model name.
            Assert.Equal("TKM0-32", File.ReadAllLines(Path.Combine(Dir, "MySetting.tkp"))[0]);

            // 不给路径：8051 型号，保存对话框
            string h2 = Path.Combine(Dir, "plain.h");
            File.Delete(h2);
            using (var f = new JaldaNo("TK51-16", "", "0", "3", ""))
            {
                Ui.Locked(f);
                // Without a start path the flow is OK, then the save dialog picks h2, then OK.
                Ui.Modal(() => Ui.Get<Button>(f, "aj_btn_OutputConfig").PerformClick(), Ui.Press("OK"), Ui.Pick(h2), Ui.Press("OK"));
            }
            text = File.ReadAllText(h2);
            // The 8051 model writes code-qualified arrays, one 8-byte row for channel 3, and no
            // combine table.
            Assert.Contains("unsigned int  code TKCFG[17]", text);
            Assert.Contains("unsigned char code TKChannelCfg[1][8]", text);
            Assert.DoesNotContain("TKCombine", text);
        }

        [Fact]
        public void UpdatingMcuLibraryMergesRowsByName()
        {
            string lib = Beside("TKLIB.syw"), tklib = Path.Combine(Dir, "new.tklib");
            // The program's library and the file to import start as identical copies of the
            // library shipped with the tests.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TKLIB.syw"), lib, true);
            File.Copy(lib, tklib, true);
            // TKlocal.txt is written with today's date and mcuversion 0.9.
            File.WriteAllText(Beside("TKlocal.txt"), "time=" + DateTime.Now.ToString("yyyyMMdd") + "\nmcuversion=0.9\n");
            // 同名型号（ID 不同）改了通道，新型号，新版本，改一条文字
            Sql(tklib, "UPDATE IC1 SET ID = 7, ChannelCount = '4095' WHERE ICName = 'TK51-16'; INSERT INTO IC1 (ICName, Pins) VALUES ('TKN-8', 20);"
                + "INSERT INTO Version (Version) VALUES ('1.1'); UPDATE Language SET English = 'Updated.' WHERE Name = 'main_exit_title';");
            try
            {
                using (var f = new JaldaNo())
                {
                    Ui.Show(f);
                    var said = Ui.Modal(() => Ui.Get<ToolStripMenuItem>(f, "MenuItem_UpdateMCU").PerformClick(), Ui.Pick(tklib), Ui.Press("OK"));
                    Assert.Equal("MCU library updated.", said[1]);
                }
                // Rows merge by ICName. TK51-16 keeps ID 1 but takes ChannelCount 4095, even
                // though the import copy gave it ID 7. TKM0-32 is unchanged, and TKN-8 is appended
                // as ID 3 with an empty ChannelCount.
                Assert.Equal("1|TK51-16|4095\n2|TKM0-32|4294967295\n3|TKN-8|", Sql(lib, "SELECT ID, ICName, ChannelCount FROM IC1;"));
                // Both version rows are kept, and the edited Language text replaces the old one.
                Assert.Equal("1.0\n1.1", Sql(lib, "SELECT Version FROM Version;"));
                Assert.Equal("Updated.", Sql(lib, "SELECT English FROM Language WHERE Name = 'main_exit_title';"));
                // 随后重新读入芯片库（测试时读测试程序旁的库）并把其版本记入 TKlocal.txt
                Assert.Contains("mcuversion=1.0", File.ReadAllText(Beside("TKlocal.txt")));
            }
            finally { Clean(); }
        }

        [Fact]
        public void LibraryWithAnotherColumnCountIsRefused()
        {
            string lib = Beside("TKLIB.syw"), tklib = Path.Combine(Dir, "other.tklib");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TKLIB.syw"), lib, true);
            File.Copy(lib, tklib, true);
            // The import has one extra IC1 column and a newer version row, so it must be refused
            // despite the newer version.
            Sql(tklib, "ALTER TABLE IC1 ADD COLUMN Extra TEXT; INSERT INTO Version (Version) VALUES ('1.1');");
            try
            {
                using (var f = new JaldaNo())
                {
                    Ui.Show(f);
                    var said = Ui.Modal(() => Ui.Get<ToolStripMenuItem>(f, "MenuItem_UpdateMCU").PerformClick(), Ui.Pick(tklib), Ui.Press("OK"));
                    Assert.Equal("MCUlib's format dismatch with the tool's mculib, please contact the provider!", said[1]);
                }
                // Refusal leaves the program's library with its single version row.
                Assert.Equal("1.0", Sql(lib, "SELECT Version FROM Version;"));
            }
            finally { Clean(); }
        }

        [Fact]
        public void LanguageMenuWritesChoiceToExeConfig()
        {
            // 程序改写 <exe>.config；测试时 exe 是测试宿主：先给它 Language 项，结束时原样还原
            string cfg = Application.ExecutablePath + ".config";
            byte[] keep = File.ReadAllBytes(cfg);
            // The appSettings element is inserted directly after the opening configuration tag,
            // with Language set to 3.
            File.WriteAllText(cfg, Encoding.UTF8.GetString(keep).Replace("<configuration>", "<configuration><appSettings><add key=\"Language\" value=\"3\" /></appSettings>"));
            try
            {
                using (var f = new JaldaNo())
                {
                    Ui.Show(f);
                    var said = Ui.Modal(() => Ui.Get<ToolStripMenuItem>(f, "MenuItem_ChinaFT").PerformClick(), Ui.Press("OK"));
                    Assert.Equal("Language changed. It takes effect after a restart.", said[0]);
                }
                // Choosing MenuItem_ChinaFT must rewrite the value from 3 to 2.
                Assert.Contains("key=\"Language\" value=\"2\"", File.ReadAllText(cfg));
            }
            finally { File.WriteAllBytes(cfg, keep); }
        }

        [Fact]
        public void AboutShowsToolNameSoftwareAndLibraryVersion()
        {
            using (var f = new JaldaNo())
            {
                Ui.Show(f);
                string[] texts = null;
                Ui.Modal(() => Ui.Get<ToolStripMenuItem>(f, "MenuItem_About").PerformClick(), a =>
                {
                    // Collects the Text of the About form's direct child controls only; nested
                    // controls are not included.
                    texts = a.Controls.Cast<Control>().Select(c => c.Text).ToArray();
                    a.Close();
                });
                Assert.Contains("TK Touch Key Tuning Tool", texts);
                Assert.Contains("Software version: 1.0.0", texts);
                Assert.Contains("Chip library version: 1.0", texts);
            }
        }

        // 本机 FTP 服务（只在测试中）：应答 FtpWebRequest 下载文件所用的命令
        static TcpListener Ftp(byte[] file)
        {
            // Port 0 lets the OS pick a free port, and callers read the actual port back from
            // LocalEndpoint.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            new Thread(() =>
            {
                try
                {
                    // Control connections are served one after another until Stop makes
                    // AcceptTcpClient throw, which ends the thread through the catch.
                    while (true)
                        using (TcpClient c = l.AcceptTcpClient())
                        {
                            var r = new StreamReader(c.GetStream());
                            var w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                            TcpListener data = null;
                            w.WriteLine("220 ready");
                            // Commands are answered one line at a time until QUIT arrives or the
                            // client closes the stream.
                            for (string cmd; (cmd = r.ReadLine()) != null && !cmd.StartsWith("QUIT");)
                            {
                                if (cmd.StartsWith("PASV"))
                                {
                                    data = new TcpListener(IPAddress.Loopback, 0);
                                    data.Start();
                                    // The passive reply splits the port into two bytes; for
                                    // example, 50000 becomes 195,80 because 195*256 + 80 = 50000.
                                    int p = ((IPEndPoint)data.LocalEndpoint).Port;
                                    w.WriteLine("227 Entering Passive Mode (127,0,0,1," + p / 256 + "," + p % 256 + ")");
                                }
                                else if (cmd.StartsWith("RETR"))
                                {
                                    w.WriteLine("150 sending");
                                    // The whole file is sent over one data connection. Then the
                                    // data listener stops and "226" tells the client the transfer
                                    // is complete.
                                    using (TcpClient d = data.AcceptTcpClient()) d.GetStream().Write(file, 0, file.Length);
                                    data.Stop();
                                    w.WriteLine("226 done");
                                }
                                else
                                    w.WriteLine(cmd.StartsWith("USER") ? "331 password" : cmd.StartsWith("PASS") ? "230 logged in" : cmd.StartsWith("PWD") ? "257 \"/\"" : cmd.StartsWith("CWD") ? "250 ok" : "200 ok");
                            }
                        }
                }
                catch (Exception) { }   // 测试结束时停止监听
            }) { IsBackground = true }.Start();
            return l;
        }

        [Fact]
        public void StartFetchesUpdateFileAndShowsNewerVersionLinks()
        {
            TcpListener server = Ftp(Encoding.ASCII.GetBytes("sofversion=1.1\nsofurl=http://127.0.0.1/TK-1.1.zip\nmcuversion=1.0\nmcuurl=\n"));
            // The local file is dated 20000101 with sofversion 1.0, below the served 1.1.
            File.WriteAllText(Beside("TKlocal.txt"), "time=20000101\nsofversion=1.0\nsofurl=\nmcuversion=1.0\nmcuurl=\n");
            File.Delete(Beside("TKtoolsupdate.txt"));
            // strFTPIP is static, so pointing it at this listener's port also affects later tests
            // until it is reset in finally.
            PublicClass.strFTPIP = "127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port;
            try
            {
                using (var f = new JaldaNo())
                {
                    Ui.Show(f);
                    DownloadForm d = null;
                    // Pumps until a DownloadForm with InvokeRequired false is open, then reads its
                    // controls directly.
                    Ui.Pump(() => (d = Application.OpenForms.OfType<DownloadForm>().FirstOrDefault(x => !x.InvokeRequired)) != null, 30000);
                    Assert.Equal("1.1", Ui.Get<LinkLabel>(d, "linkLab_soft").Text);
                    // The MCU panel stays hidden because the served and local mcuversion are both
                    // 1.0.
                    Assert.False(Ui.Get<Panel>(d, "panel_mcu").Visible);
                    d.Close();
                }
                // The fetched text is saved as TKtoolsupdate.txt, and TKlocal.txt's time is set to
                // today.
                Assert.StartsWith("sofversion=1.1", File.ReadAllText(Beside("TKtoolsupdate.txt")));
                Assert.Contains("time=" + DateTime.Now.ToString("yyyyMMdd"), File.ReadAllText(Beside("TKlocal.txt")));
            }
            finally
            {
                PublicClass.strFTPIP = "127.0.0.1:9";
                server.Stop();
                Clean();
            }
        }

        [Fact]
        public void UpdateCheckComparesVersionsOnlyOnFirstCallOfTheDay()
        {
            // The local sofversion 2.0 is newer than the listed 1.5, so soft comes back empty. The
            // local mcuversion 1.0 is older than 1.2, so mcu gets the URL and mcuver2 gets "1.2".
            File.WriteAllText(Beside("TKlocal.txt"), "time=20000101\nsofversion=2.0\nsofurl=\nmcuversion=1.0\nmcuurl=\n");
            File.WriteAllText(Beside("TKtoolsupdate.txt"), "sofversion=1.5\nsofurl=http://127.0.0.1/s\nmcuversion=1.2\nmcuurl=http://127.0.0.1/m\n");
            string soft, mcu;
            try
            {
                Assert.True(PublicClass.CheckUpdataInfor(out soft, out mcu));
                Assert.Equal(new[] { "", "http://127.0.0.1/m", "1.2" }, new[] { soft, mcu, PublicClass.mcuver2 });   // 软件不比本地新
                Assert.False(PublicClass.CheckUpdataInfor(out soft, out mcu));                                   // 当天已查过
            }
            finally { Clean(); }
        }

        [Fact]
        public void ExitAsksThenClosesTheBoard()
        {
            // The form is not in a using block, because answering Yes disposes it and IsDisposed
            // is asserted.
            var f = new JaldaNo();
            Ui.Show(f);
            int code;
            string msg;
            PublicClass.cmd_touch_keydiagnosis_stop(out code, out msg);   // 打开板
            // Reads PublicClass's private static field comm by reflection, reaches its
            // communicationObj, and reports that object's IsOpen.
            Func<bool> boardOpen = () => Ui.Get<communication.communication>(
                typeof(PublicClass).GetField("comm", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null), "communicationObj").IsOpen;
            // Answering No must leave the form alive and the board open; answering Yes must
            // dispose the form and close the board.
            Ui.Modal(f.Close, Ui.Press("No"));
            Assert.True(!f.IsDisposed && boardOpen());
            Ui.Modal(f.Close, Ui.Press("Yes"));
            Assert.True(f.IsDisposed && !boardOpen());
        }
    }
}
