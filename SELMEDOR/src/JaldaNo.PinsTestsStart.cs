/*
 * Runs the touch-key test screens of the main form. It keeps the pin window and the channel
 * checkboxes in step: PinsFromChannels copies the checkbox state into pinToChannelLst before a new
 * FormPin is built, and ChannelsFromPins is handed to FormPin to write the pins back onto CHS.
 * Key, slider and wheel tests are opened from a rebuilt context menu, and the slider and wheel
 * tests only open after SetKeyDiagnosisPars succeeds. The Shown handler applies start-up input in
 * a fixed order: settings file, IC parameter controls, imported channels, then combine groups. The
 * IC combo box filters listCombobox as the user types.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WaveForm;
namespace SELMEDOR
{
    public partial class JaldaNo : Form
    {

        /// <summary>
        /// Draws a frame with a gap for the title only while the group box is enabled; a disabled
        /// box gets none of these lines.
        /// </summary>
        private void grp_AJZD_Main_Paint(object sender, PaintEventArgs e)
        {
            if (grp_AJZD_Main.Enabled)
            {
                SizeF sizeStr = e.Graphics.MeasureString(grp_AJZD_Main.Text, grp_AJZD_Main.Font);
                // The top edge sits at half the title height. For a 14-pixel-high title the lines
                // are at y=7: one from x=1 to 8, then one from title width + 8 to the right edge.
                e.Graphics.DrawLine(Pens.Black, 1, sizeStr.Height / 2, 8, sizeStr.Height / 2);
                e.Graphics.DrawLine(Pens.Black, sizeStr.Width + 8, sizeStr.Height / 2,
                    grp_AJZD_Main.Width - 2, sizeStr.Height / 2);
                e.Graphics.DrawLine(Pens.Black, 1, sizeStr.Height / 2, 1, grp_AJZD_Main.Height - 2);
                e.Graphics.DrawLine(Pens.Black, 1, grp_AJZD_Main.Height - 2, grp_AJZD_Main.Width - 2, grp_AJZD_Main.Height - 2);
                e.Graphics.DrawLine(Pens.Black, grp_AJZD_Main.Width - 2, sizeStr.Height / 2, grp_AJZD_Main.Width - 2, grp_AJZD_Main.Height - 2);
            }
        }

        /// <summary>
        /// Opens a non-modal pin window. It does not call PinsFromChannels first, so the window
        /// shows pinToChannelLst as it currently stands.
        /// </summary>
        private void 芯片管脚图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPin frmpin = new FormPin(this);
            frmpin.channelsFromPins = this.ChannelsFromPins;
            frmpin.Show();
        }

        /// <summary>
        /// Fills lstResult with MAXTKPARAM rows of 14 entries, and every entry in row i holds i.
        /// For example, row 2 holds 2 fourteen times. It then opens KeyTestForm with the channel
        /// marks. Nothing happens when channelLst is empty.
        /// </summary>
        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (channelLst.Count > 0)
            {
                string[] chlListMark = new string[channelLst.Count];
                for (int i = 0; i < channelLst.Count; i++)
                {
                    chlListMark[i] = channelLst.ElementAt(i).Mark;
                }
                lstResult.Clear();
                for (int i = 0; i < MAXTKPARAM; i++)
                {
                    object[] parPramecs = new object[14];
                    lstResult.Add(parPramecs);
                }
                for (int i = 0; i < MAXTKPARAM; i++)
                {
                    for (int j = 0; j < 14; j++)
                    {
                        lstResult[i][j] = i;
                    }
                }
                KeyTestForm frmkeytest = new KeyTestForm(this,chlListMark,lstResult,true);

                frmkeytest.Show();
            }
        }
        /// <summary>
        /// An existing window whose bCreated is set is reused as it is. Only a new window gets pin
        /// state refreshed from the checkboxes. The dialog is modal.
        /// </summary>
        private void btn_pinTochannel_Click(object sender, EventArgs e)
        {
            if (pinFrm == null || !pinFrm.bCreated)
            {
                pinFrm?.Dispose();
                pinFrm = null;
                //管脚窗口按主界面当前勾选的通道显示（手动勾选、导入、启动参数），关闭时ChannelsFromPins按其回写
                PinsFromChannels();
                pinFrm = new FormPin(this);
                pinFrm.channelsFromPins = this.ChannelsFromPins;
            }
            pinFrm.ShowDialog();
        }
        /// <summary>
        /// 管脚选择及类型跟随主界面通道勾选：勾选为按键(type 1)，LawnGreen为近距离(type 2)，未勾选为0
        /// </summary>
        private void PinsFromChannels()
        {
            foreach (PINToTKChannel pin in pinToChannelLst)
            {
                // curChannel must parse as an integer that is a valid index into CHS.
                CheckBox chk = CHS[Convert.ToInt32(pin.curChannel)];
                pin.bSelected = chk.Checked;
                // Example: a checked LawnGreen box gives type 2, a checked box of any other colour
                // gives 1, and an unchecked box gives 0.
                pin.type = !chk.Checked ? 0 : (chk.BackColor == Color.LawnGreen ? 2 : 1);
            }
        }
        /// <summary>
        /// FormPin关闭时调用（curChannel为空）：其已将管脚选择及类型写回pinToChannelLst，
        /// 按该列表重新勾选通道，近距离通道(type 2)标为LawnGreen
        /// </summary>
        private void ChannelsFromPins(string curChannel, bool bSelected)
        {
            // A bad channel index or parse error ends the loop quietly. Checkboxes already updated
            // keep their new state.
            try
            {
                for (int i = 0; i < pinToChannelLst.Count; i++)
                {
                    CheckBox chk = CHS[Convert.ToInt32(pinToChannelLst[i].curChannel)];
                    chk.Checked = pinToChannelLst[i].bSelected;
                    // Clearing to Color.Empty removes a green mark left over from an earlier
                    // near-distance selection when the pin is now type 1 or unselected.
                    if (pinToChannelLst[i].bSelected && pinToChannelLst[i].type == 2)
                        chk.BackColor = Color.LawnGreen;
                    else
                        chk.BackColor = Color.Empty;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Unlike button_slidertest_Click, this opens the slider form without calling
        /// SetKeyDiagnosisPars. It also shares the sliderfrm field with that button, so whichever
        /// form was created first is reused with its original constructor flags.
        /// </summary>
        private void 滑条测试ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sliderfrm == null || sliderfrm.IsDisposed)
            {
                sliderfrm = new SliderTestForm(this, lstResult, true,0);
            }
            sliderfrm.Show();
        }
        /// <summary>
        /// Builds three items, each with a localized label followed by str. A click handler is
        /// attached by comparing the item name to the bare localized label. So an item gets a
        /// handler only when str is empty, which is what both callers here pass. If an exception
        /// occurs, the menu is returned with whatever items were added before it.
        /// </summary>
        ContextMenuStrip getCMS(string str)
        {
            ContextMenuStrip cms = null;
            List<string> cmsStr = null;
            ToolStripMenuItem tsmt = null;
            try
            {
                cmsStr = new List<string>();
                cms = new ContextMenuStrip();
                cmsStr.Add(PublicClass.GetLanguageInfor("Slider_Test") + str);
                cmsStr.Add(PublicClass.GetLanguageInfor("lab_TK_key_name") + str);
                cmsStr.Add(PublicClass.GetLanguageInfor("Button_Wheel_Test") + str);
                foreach (string item in cmsStr)
                {
                    tsmt = new ToolStripMenuItem(item);
                    tsmt.Name = item;
                    if (tsmt.Name.Equals(PublicClass.GetLanguageInfor("Slider_Test")))
                        tsmt.Click += button_slidertest_Click;
                    else if (tsmt.Name.Equals(PublicClass.GetLanguageInfor("lab_TK_key_name")))
                        tsmt.Click += btn_test_Click;
                    else if (tsmt.Name.Equals(PublicClass.GetLanguageInfor("Button_Wheel_Test")))
                        tsmt.Click += button_Wheeltest_Click;
                    cms.Items.Add(tsmt);
                }
            }
            catch (System.Exception)
            {
            }

            return cms;
        }

        private void button_Wheeltest_Click(object sender, EventArgs e)
        {
            // A failed parameter setup shows the error only while multiChannelThreadStopFlag is
            // false. It then sends the key-diagnosis stop command and does not open the form.
            bool flage = SetKeyDiagnosisPars(out oErrorCode, out oErrorMsg);
            if (!flage)
            {
                if (!PublicClass.multiChannelThreadStopFlag)
                {
                    MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                }
                PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
                return;
            }
            if (wheelfrm == null || wheelfrm.IsDisposed)
            {
                // Wheel mode is the last argument 1, in its own field, so wheel and slider windows
                // can be open at the same time.
                wheelfrm = new SliderTestForm(this, lstResult, false,1);
            }
            wheelfrm.Show();
        }

        private void button_slidertest_Click(object sender, EventArgs e)
        {
            // Same failure handling as the wheel test: show the message unless stopping is
            // flagged, then send the stop command.
            bool flage = SetKeyDiagnosisPars(out oErrorCode, out oErrorMsg);
            if (!flage)
            {
                if (!PublicClass.multiChannelThreadStopFlag)
                {
                    MessageBox.Show(PublicClass.GetoErrorCodeInfor(oErrorCode) + oErrorMsg);
                }
                PublicClass.cmd_touch_keydiagnosis_stop(out oErrorCode, out oErrorMsg);
                return;
            }
            if (sliderfrm == null || sliderfrm.IsDisposed)
            {
                // Slider mode is 0. A form not yet disposed is shown again instead of being
                // rebuilt.
                sliderfrm = new SliderTestForm(this, lstResult, false,0);
            }
            sliderfrm.Show();
        }

        private void testToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void ms_pin_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void MenuItemM_About_Click(object sender, EventArgs e)
        {

        }
        private void btn_key_slider_test_Click(object sender, EventArgs e)
        {
            // Clearing the stop flag lets setup errors from the test picked next be shown in a
            // message box.
            PublicClass.multiChannelThreadStopFlag = false;
            // The menu is rebuilt on each click and dropped down just under the button's lower
            // left corner.
            this.btn_key_slider_test.ContextMenuStrip = getCMS("");
            this.btn_key_slider_test.Update();
            this.btn_key_slider_test.ContextMenuStrip.Show(this.btn_key_slider_test, new Point(0, this.btn_key_slider_test.Height));
        }

        private void testMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same menu as the button, but the stop flag keeps its current value.
            this.btn_key_slider_test.ContextMenuStrip = getCMS("");
            this.btn_key_slider_test.Update();
            this.btn_key_slider_test.ContextMenuStrip.Show(this.btn_key_slider_test, new Point(0, this.btn_key_slider_test.Height));
        }

        private void par_cmb_1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void par_cmb_4_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void JaldaNo_Shown(object sender, EventArgs e)
        {
            // When both paths are set, HPath is used. headerfilepath is used only when HPath is
            // empty.
            AdjustChannelLocation();
            string headerfilerealpath = "";

            if (!string.IsNullOrEmpty(headerfilepath) && string.IsNullOrEmpty(HPath))
            {
                headerfilerealpath = headerfilepath;
            }
            else if (!string.IsNullOrEmpty(headerfilepath) && !string.IsNullOrEmpty(HPath))
            {
                headerfilerealpath = HPath;
            }
            // Settings are read only when HPath is set, from MySetting.tkp beside the chosen
            // header. For example, dir\a.h gives dir\MySetting.tkp.
            if (!string.IsNullOrEmpty(HPath))
            {
                string path = Path.GetDirectoryName(headerfilerealpath) + "\\MySetting.tkp";
                OptTxtFileClass fileopt = new OptTxtFileClass(path);
                List<string> lstpars = fileopt.ReadParFromFile();
                InputParInfor(lstpars);
                if (lstpars.Count > 0)
                {
                    fileopt = null;
                }
            }

            // TKPRSSet runs before TKChannelSet. TKChannelSet then clears and re-checks the
            // channels from importChannel and marks near-distance pins as type 2.
            TKPRSSet();

            TKChannelSet(importChannel);
            // Widens the window to the parameter panel width plus a 50-pixel margin when the panel
            // would not fit.
            if (panel_Par_Par.Size.Width > this.Size.Width)
            {
                this.Size = new System.Drawing.Size(panel_Par_Par.Size.Width + 50, this.Size.Height);
            }
            // A combine group is built only when parallel support is on, the mode string is
            // exactly "Lowpower", and importcombineChannel is not empty. Any earlier groups are
            // cleared, so a single "Group 0" remains.
            if (bSupportParallel)
            {
                if (!string.IsNullOrEmpty(supportlowpower) && supportlowpower.Equals("Lowpower"))
                {
                    if (!string.IsNullOrEmpty(importcombineChannel))
                    {
                        CombineGroup cg = new CombineGroup();
                        cg.name = "Group 0";
                        if (listCombineChans.Count > 0)
                            listCombineChans.Clear();
                        listCombineChans.Add(cg);
                        cg.channels = importcombineChannel;
                        for (int i = 0; i < listCombineChans.Count; i++)
                        {
                            // groupno is the list index, so it is 0 here.
                            listCombineChans[i].groupno = (byte)i;
                            // Each channel in the group gets its own CombineChannels entry with
                            // MAXTKPARAM empty result slots. Example: "1,4" gives two entries,
                            // with channelNo "1" and "4", both holding channels "1,4" and
                            // groupno 0.
                            string[] strcombechs = listCombineChans[i].channels.Split(',');
                            if (strcombechs.Length > 0)
                            {
                                for (int j = 0; j < strcombechs.Length; j++)
                                {
                                    CombineChannels combc = new CombineChannels();
                                    combc.bAdjustedSucc = false;
                                    combc.channels = listCombineChans[i].channels;
                                    combc.channelNo = strcombechs[j];
                                    combc.groupno = listCombineChans[i].groupno;
                                    combc.name = listCombineChans[i].name;
                                    for (int s = 0; s < MAXTKPARAM; s++)
                                    {
                                        combc.lstCombineResult.Add("");
                                    }
                                    listCombineChans[i].lstCombineChanns.Add(combc);
                                }
                            }
                        }
                    }
                }
            }
            // After setup, the channel status panel starts disabled and the debug module is
            // cleared.
            panel_ChannelStatus.Enabled = false;
            ChannelDebugModuleClear();
        }
        /// <summary>
        /// Finds the IC row whose ICName equals strICMode and stores it in drIC. It returns early
        /// if the mode is empty or no row matches.
        /// </summary>
        private void TKPRSSet()
        {
            if (string.IsNullOrEmpty(strICMode))
            {
                return;
            }
            string ICMode = strICMode;
            int icCount = dsDBInfor.Tables["IC"].Rows.Count;
            DataRow icrow = null;
            for (int i = 0; i < icCount; i++)
            {
                if (dsDBInfor.Tables["IC"].Rows[i]["ICName"].ToString() == ICMode)
                {
                    icrow = dsDBInfor.Tables["IC"].Rows[i];
                    drIC = icrow;
                    break;
                }
            }
            if (icrow == null)
                return;
            int labc = 0;
            // Only the set bits of the low 16 bits of iParameterOption count, and labc numbers
            // them in order. For example, 0b1010 maps bit 1 to control 0 and bit 3 to control 1.
            for (int i = 0; i < 16; i++)
            {
                if (((iParameterOption >> i) & 0x01) == 1)
                {
                    string lablestr = "Lable" + i.ToString();
                    string Value = "Value" + i.ToString();
                    string Value_default = Value + "_Default";
                    string labeltxt = icrow[lablestr].ToString();
                    bool bSetSucc = false;
                    for (int j = 0; j < parLabs.Length; j++)
                    {
                        // A control matches by stripping its name prefix. For example, par_lab_3
                        // matches labc 3.
                        if (parLabs[j].Name.Replace("par_lab_", "") == labc.ToString())
                        {
                            if (!string.IsNullOrEmpty(supportlowpower) && supportlowpower.Equals("Lowpower"))
                            {
                                // In low-power mode, an anti-interference label (any of the three
                                // language spellings) is shown but disabled, and its combo box is
                                // disabled too.
                                if ((labeltxt.Equals("抗干扰设置") || labeltxt.Equals("抗幹擾設置")) || labeltxt.Equals("Anti-interference"))
                                {
                                    this.parLabs[j].Visible = true;
                                    this.parLabs[j].Enabled = false;
                                    bSetSucc = true;
                                }
                            }
                            break;
                        }
                    }
                    System.Windows.Forms.ComboBox cmb = null;
                    for (int j = 0; j < parCmbs.Length; j++)
                    {
                        if (parCmbs[j].Name.Replace("par_cmb_", "") == labc.ToString())
                        {
                            if (bSetSucc)
                            {
                                cmb = parCmbs[j];
                                cmb.Enabled = false;
                            }
                            break;
                        }
                    }
                    if (bSetSucc)
                    {
                        // The scan stops at the first parameter handled this way, so later set
                        // bits are not visited.
                        return;
                    }
                    labc++;
                }
            }
        }
        /// <summary>
        /// ch is a comma list of "n" or "n:t". Every entry must be numeric before any colon. An
        /// empty ch leaves the checkboxes untouched; otherwise all are unchecked first.
        /// </summary>
        private void TKChannelSet(string ch)
        {
            if (string.IsNullOrEmpty(ch))
                return;
            for (int i = 0; i < CHS.Length; i++)
                CHS[i].Checked = false;
            string[] chnos = ch.Split(',');
            for (int i = 0; i < chnos.Length; i++)
            {
                string needCreateChlNo = chnos[i];
                if (!string.IsNullOrEmpty(needCreateChlNo) && needCreateChlNo.Contains(":"))
                {
                    string[] chandtype = chnos[i].Split(':');
                    needCreateChlNo = chnos[i].Split(':')[0];
                    // "5:1" checks CHS[5], paints it LawnGreen and sets type 2 on the pin whose
                    // curChannel string equals "5". "5:0" leaves channel 5 unchecked.
                    if (chandtype.Length >= 2 && "1".Equals(chandtype[1]))
                    {
                        CHS[Convert.ToInt32(needCreateChlNo)].Checked = true;
                        CHS[Convert.ToInt32(needCreateChlNo)].BackColor = Color.LawnGreen;
                        for (int j = 0; j < pinToChannelLst.Count; j++)
                        {
                            if (needCreateChlNo == pinToChannelLst.ElementAt(j).curChannel)
                            {
                                pinToChannelLst[j].type = 2;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // A plain number such as "5" just checks that channel.
                    CHS[Convert.ToInt32(needCreateChlNo)].Checked = true;
                }

            }
        }

        /// <summary>
        /// Owner-drawn items. While the list is open, the selected item's full text appears as a
        /// tooltip just below and right of the item, for names too long to read in the box.
        /// </summary>
        private void par_cmb_IC_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            e.Graphics.DrawString(par_cmb_IC.Items[e.Index].ToString(), e.Font, Brushes.Black, e.Bounds);
            if (((ComboBox)sender).DroppedDown)
            {
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                    toolTip1.Show(par_cmb_IC.Items[e.Index].ToString(), par_cmb_IC, e.Bounds.X + e.Bounds.Width, e.Bounds.Y + e.Bounds.Height);
            }

            e.DrawFocusRectangle();
        }

        private void par_cmb_IC_DropDownClosed(object sender, EventArgs e)
        {
            // Hides the item tooltip when the list closes.
            toolTip1.Hide(par_cmb_IC);
        }

        private void par_cmb_IC_MouseLeave(object sender, EventArgs e)
        {
            // Hides the item or hover tooltip when the mouse leaves the combo box.
            toolTip1.Hide(par_cmb_IC);
        }

        private void par_cmb_IC_MouseHover(object sender, EventArgs e)
        {
            // Shows the current text on hover, offset inside the combo box by its position within
            // its parent.
            toolTip1.Show(par_cmb_IC.Text, par_cmb_IC, par_cmb_IC.Bounds.X, par_cmb_IC.Bounds.Y);
        }

        /// <summary>
        /// Filters listCombobox by case-insensitive substring, so "ab" matches "XAB1".
        /// </summary>
        private void par_cmb_IC_TextUpdate(object sender, EventArgs e)
        {
            try
            {
                // When the text is empty, the full list is restored and opened, the selection is
                // cleared and the caret goes to the end.
                if (par_cmb_IC.Text == "")
                {
                    par_cmb_IC.Items.Clear();
                    par_cmb_IC.Items.AddRange(listCombobox.ToArray());
                    par_cmb_IC.DroppedDown = true;
                    par_cmb_IC.SelectedIndex = -1;
                    par_cmb_IC.Select(par_cmb_IC.Text.Length, 0);
                    this.Cursor = Cursors.Default;
                    return;
                }
                List<string> queyStrLst = new List<string>();
                foreach (string temp in listCombobox)
                {
                    if (temp.ToUpper().Contains(par_cmb_IC.Text.ToUpper()))
                    {
                        queyStrLst.Add(temp);
                    }
                }
                if (queyStrLst.Count > 0)
                {
                    if (par_cmb_IC.Items.Count > 0)
                        par_cmb_IC.Items.Clear();
                    par_cmb_IC.Items.AddRange(queyStrLst.ToArray());
                    par_cmb_IC.DroppedDown = true;
                    par_cmb_IC.SelectionStart = par_cmb_IC.Text.Length;
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // With no match, a single blank item replaces the list and the drop-down
                    // closes.
                    if (par_cmb_IC.Items.Count > 0)
                        par_cmb_IC.Items.Clear();
                    par_cmb_IC.Items.Add("");
                    par_cmb_IC.SelectionStart = par_cmb_IC.Text.Length;
                    this.Cursor = Cursors.Default;
                    par_cmb_IC.DroppedDown = false;
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Hides at most one open channel context menu, the first visible one found in CHS order.
        /// </summary>
        private void panel_Par_Channel_MouseLeave(object sender, EventArgs e)
        {
            foreach (CheckBox chk in CHS)
            {
                if (chk.ContextMenuStrip != null)
                {
                    if (chk.ContextMenuStrip.Visible)
                    {
                        chk.ContextMenuStrip.Hide();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Components are released only on an explicit dispose, not during finalization, before the
        /// base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
