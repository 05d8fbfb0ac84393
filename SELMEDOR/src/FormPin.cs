/*
 * Shows a chip outline with one label per pin, so the user can mark which pins' TK channels are in
 * use, and on a second tab groups channels into parallel sets. The JaldaNo constructor copies the
 * main window's pin entries into PinToChannelLst. FormPin_Load then picks the chip image from the
 * first entry's pinnum, DrawPins places the pin labels, and LoadCombineChannels rebuilds saved
 * groups. Clicks, hover menus and the group combo boxes change bSelected and type on the local
 * copies, while group channel text is written straight into g_mainfrm.listCombineChans.
 * FormPin_FormClosed prunes and renumbers the groups, copies bSelected and type back to the main
 * list by index, then calls channelsFromPins.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices; //鼠标
using System.Text.RegularExpressions;
using System.Diagnostics;
using PINToTKChannel = SELMEDOR.JaldaNo.PINToTKChannel;
namespace SELMEDOR
{
    public partial class FormPin : Form
    {
        Graphics g = null;
        /// <summary>
        /// Working copies of the pin-to-channel entries; every selection change lands here first
        /// and reaches the main window's list only when the form closes.
        /// </summary>
        public List<PINToTKChannel> PinToChannelLst = new List<PINToTKChannel>();
        /// <summary>
        /// Set true by every constructor and again in FormPin_Load, and cleared in
        /// FormPin_FormClosed, so it reads true from construction until the window closes.
        /// </summary>
        public bool bCreated = false;
        public bool bSupportCombine = true;
        /// <summary>
        /// Number of group rows currently shown in gb_combine; a new row goes at 50 * (combinecount
        /// + 1) below gb_combine's top, and DelGroup lowers it by one.
        /// </summary>
        public int combinecount = 0;
        /// <summary>
        /// Number used for the next default group name Group n; deleting a group does not lower it,
        /// so a deleted group's number is not handed out again.
        /// </summary>
        public int combineSeq = 0;
        /// <summary>
        /// Moves the mouse pointer to screen coordinates; LB_Clicked uses it to push the pointer
        /// down after showing a menu.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern void SetCursorPos(int x, int y);
        
        /// <summary>
        /// Main window whose lists this form reads and writes; it stays null unless the JaldaNo
        /// constructor found entries to copy, and several handlers then do nothing.
        /// </summary>
        private JaldaNo g_mainfrm = null;
        public delegate void ChannelsFromPinsHandler(string curChannel, bool bSelected);
        /// <summary>
        /// Callback the owner assigns; FormPin_FormClosed calls it once with an empty channel and
        /// false, after the write-back to the main window.
        /// </summary>
        public ChannelsFromPinsHandler channelsFromPins;

        /// <summary>
        /// Builds the form without a main window, so pin entries can only arrive through AddPin,
        /// and new groups are not registered in any main-window list.
        /// </summary>
        public FormPin()
        {
            InitializeComponent();        
            g = this.pictureBox1.CreateGraphics();
            bCreated = true;
        }

        /// <summary>
        /// Appends an entry to the local list and ignores null; entries must be added before the
        /// form loads, because FormPin_Load reads the list once to choose the image and lay out the
        /// labels.
        /// </summary>
        public void AddPin(PINToTKChannel obj)
        {
            if (obj != null)
                PinToChannelLst.Add(obj);
        }
        /// <summary>
        /// Builds the form with an empty pin list and no main window, like the parameterless
        /// constructor but without creating g.
        /// </summary>
        public FormPin(string[] channel)
        {
            InitializeComponent();
            bCreated = true;
        }
        /// <summary>
        /// Copies each main-window entry field by field into a new PINToTKChannel, so clicks and
        /// menu choices change only the copies until FormPin_FormClosed writes bSelected and type
        /// back at the same index.
        /// </summary>
        public FormPin(JaldaNo mainfrm)
        {
            bCreated = true;
            InitializeComponent();
            // With an empty main list g_mainfrm stays null and the form later shows no pins,
            // because FormPin_Load returns early.
            if (mainfrm.pinToChannelLst.Count > 0)
            {
                g_mainfrm = mainfrm;
                if (PinToChannelLst.Count > 0)
                    PinToChannelLst.Clear();
                for (int i = 0; i < mainfrm.pinToChannelLst.Count; i++)
                {
                    PINToTKChannel obj = new PINToTKChannel();
                    obj.pinnum = mainfrm.pinToChannelLst.ElementAt(i).pinnum;
                    obj.pin = mainfrm.pinToChannelLst.ElementAt(i).pin;
                    obj.ICname = mainfrm.pinToChannelLst.ElementAt(i).ICname;
                    obj.TK = mainfrm.pinToChannelLst.ElementAt(i).TK;
                    obj.bSelected = mainfrm.pinToChannelLst.ElementAt(i).bSelected;
                    obj.type = mainfrm.pinToChannelLst.ElementAt(i).type;
                    PinToChannelLst.Add(obj);
                }
            }
            g = this.pictureBox1.CreateGraphics();
        }
        /// <summary>
        /// Moves the designer-placed controls into the two tab pages. Only when there are pin
        /// entries does it go on to choose the chip image, draw the pin labels, restore saved
        /// groups and decide whether the parallel tab is shown.
        /// </summary>
        private void FormPin_Load(object sender, EventArgs e)
        {
            // Captions are replaced with localized texts, using the designer captions as lookup
            // keys.
            gb_set.Text = PublicClass.GetLanguageInfor("设置并联通道");
            gb_combine.Text = PublicClass.GetLanguageInfor("已设置信息");
            tabControl1.TabPages[0].Text = PublicClass.GetLanguageInfor("配置常规通道");
            tabControl1.TabPages[1].Text = PublicClass.GetLanguageInfor("配置并联通道");
            tabControl1.Dock = DockStyle.Fill;
            // The tab control fills the form, so the picture, its labels and the group boxes are
            // re-parented into the pages where they will be visible.
            this.tabControl1.TabPages[0].Controls.Add(this.label2);//20200214
            this.tabControl1.TabPages[0].Controls.Add(this.label1);
            this.tabControl1.TabPages[0].Controls.Add(this.pictureBox1);

            this.tabControl1.TabPages[1].Controls.Add(this.btn_add);
            // gb_set docks to the top of the parallel page and gb_combine fills the rest, so
            // gb_combine's width follows the form and gb_combine_SizeChanged can stretch the group
            // rows.
            this.gb_set.Dock = DockStyle.Top;
            this.tabControl1.TabPages[1].Controls.Add(this.gb_set);
            this.gb_combine.Dock = DockStyle.Fill;
            this.tabControl1.TabPages[1].Controls.Add(this.gb_combine);
            this.bCreated = true;
            
            int nCountIC = 0;
            // Only the first entry's pinnum decides the chip layout. With no entries the method
            // stops here, leaving the default title, no image, no pin labels and the parallel tab
            // still attached.
            if (PinToChannelLst.Count > 0)
                nCountIC = PinToChannelLst.ElementAt(0).pinnum;
            else
                return;

            // The title and description are set only when there are pins to show.
            this.Text = PublicClass.GetLanguageInfor("menu_TK_pin");
            label2.Text = PublicClass.GetLanguageInfor("TK_Pin_Description");//20200214 
            // Up to 28 pins selects one image family and more selects the other, matching the
            // two-column and four-side layouts DrawPins uses; the file name also depends on the
            // ToolName text.
            if (nCountIC <= 28)
            {
                if ("FENTALOR" == PublicClass.GetLanguageInfor("ToolName"))//20200213
                    pictureBox1.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "resource", "IC1-1.png"));
                else
                    pictureBox1.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "resource", "IC1.png"));
                // The picture box takes the image's own size before DrawPins runs, because the pin
                // pitch is computed from pictureBox1's height.
                pictureBox1.Size = pictureBox1.Image.Size;
                // Places the chip name a third of the way across and three fifths of the way down
                // the picture; with a 300 by 400 image it lands 100 right and 240 down from the
                // picture's corner.
                label1.Location = new System.Drawing.Point(pictureBox1.Location.X + pictureBox1.Size.Width / 3, pictureBox1.Location.Y + pictureBox1.Size.Height*3/5 );
            }
            else
            {
                if ("FENTALOR" == PublicClass.GetLanguageInfor("ToolName"))
                    pictureBox1.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "resource", "IC5.png"));
                else
                    pictureBox1.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "resource", "IC5-1.png"));
                pictureBox1.Size = pictureBox1.Image.Size;
                // Same idea at three sevenths across and four sevenths down, for example 150 and
                // 160 into a 350 by 280 image.
                label1.Location = new System.Drawing.Point(pictureBox1.Location.X + pictureBox1.Size.Width * 3 / 7, pictureBox1.Location.Y + pictureBox1.Size.Height * 4/7 );
            }

            // The chip name shown comes from the first entry, like the pin count.
            label1.Text = PinToChannelLst.ElementAt(0).ICname;
            label1.TextAlign = ContentAlignment.MiddleCenter;
            label1.BackColor = Color.Transparent;
            string strAppPath = Application.StartupPath;
            if ("RD" == PublicClass.GetLanguageInfor("ToolName"))
            {
                this.Icon = new System.Drawing.Icon(strAppPath + "\\resource\\logo.ico"); //20200213
            }
            else if ("FENTALOR" == PublicClass.GetLanguageInfor("ToolName"))
            {
                this.Icon = new System.Drawing.Icon(strAppPath + "\\resource\\my.ico"); //20200213
            }
            else
                this.Icon = new System.Drawing.Icon(strAppPath + "\\resource\\common.ico"); //20200213
            // Pin labels are built only after the picture has its final size and position.
            DrawPins();
            // Saved groups are rebuilt as rows before the parallel tab's visibility is decided, so
            // they exist even when the tab is then detached.
            if (g_mainfrm != null && g_mainfrm.listCombineChans.Count > 0)
                LoadCombineChannels(g_mainfrm.listCombineChans);
            if (g_mainfrm != null && g_mainfrm.bSupportParallel)
            {
                // Keeps the parallel page in the tab control and stores its top in gb_combine.Tag,
                // the base from which tabPage2_Scroll subtracts the scroll value.
                this.tabControl1.TabPages[1].Parent = this.tabControl1;
                this.gb_combine.Tag = this.tabControl1.TabPages[1].Location.Y;
               
                this.tabControl1.TabPages[1].VerticalScroll.Value = this.tabControl1.TabPages[1].VerticalScroll.Maximum; //滚动到底部
            }
            else {
                // Clearing Parent removes the page from the tab control; its child controls stay
                // on it.
                this.tabControl1.TabPages[1].Parent = null;
            }
        }

        /// <summary>
        /// A click flips every entry whose TK matches the label's Tag: a selected entry goes to
        /// type 0 with a clear background, an unselected one to type 1 with green. Nothing happens
        /// without a main window, and exceptions are discarded, so a label with no Tag does
        /// nothing.
        /// </summary>
        private void LB_Selected(object sender, EventArgs e)
        {
            try
            {
                if (g_mainfrm != null)
                {
                    Label lb = (Label)sender;
                    string strTK = lb.Tag.ToString();
                    // There is no break, so each entry with that TK is flipped from its own state,
                    // and the label's color ends up matching the last one flipped.
                    for (int i = 0; i < PinToChannelLst.Count; i++)
                    {
                        if (PinToChannelLst.ElementAt(i).TK == strTK)
                        {
                            if (PinToChannelLst.ElementAt(i).bSelected)
                            {
                                PinToChannelLst.ElementAt(i).bSelected = false;
                                lb.BackColor = Color.Transparent;
                                PinToChannelLst.ElementAt(i).type = 0;
                            }
                            else
                            {
                                PinToChannelLst.ElementAt(i).bSelected = true;
                                lb.BackColor = Color.Green;
                                PinToChannelLst.ElementAt(i).type = 1;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// getCMS attaches this to every menu it builds; leaving the menu disposes it, so each
        /// hover gets a fresh menu.
        /// </summary>
        private void CB_Mouseleaved(object sender, EventArgs e)
        {
            try
            {
                ContextMenuStrip lb = (ContextMenuStrip)sender;
                lb.Dispose();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Menu items are told apart by comparing item.Name with the localized Key and Near texts,
        /// which getCMS also used as the names. Key sets type 1 and green, Near sets type 2 and
        /// lawn green; both mark the first entry with the label's TK as selected.
        /// </summary>
        private void tsm_Click(object sender, EventArgs e)
        {
            string strSetType = "";
           
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            strSetType = PublicClass.GetLanguageInfor("Channel_Type_Key");
            if (strSetType == item.Name)
            {
                Label lb = (Label)item.Tag;
                for (int i = 0; i < PinToChannelLst.Count; i++)
                {
                    if (lb.Tag.ToString() == PinToChannelLst.ElementAt(i).TK)
                    {
                        PinToChannelLst.ElementAt(i).bSelected = true;
                        PinToChannelLst[i].type = 1;
                        lb.BackColor = Color.Green;
                        break;
                    }
                }
            }
            else
            {
                strSetType = PublicClass.GetLanguageInfor("Channel_Type_Near");
                if (strSetType == item.Name)
                {
                    Label lb = (Label)item.Tag;
                    for (int i = 0; i < PinToChannelLst.Count; i++)
                    {
                        if (lb.Tag.ToString() == PinToChannelLst.ElementAt(i).TK)
                        {
                            PinToChannelLst.ElementAt(i).bSelected = true;
                            PinToChannelLst[i].type = 2;
                            lb.BackColor = Color.LawnGreen;
                            break;
                        }
                    }
                }
            }
       
            
        }
        /// <summary>
        /// Builds a two-item menu, Near first and Key second, whose items carry obj, the hovered
        /// label, in Tag for tsm_Click.
        /// </summary>
        private ContextMenuStrip getCMS(Object obj)
        {
            ToolStripMenuItem item1 = null;
            ContextMenuStrip contextMenuStrip1 = null;
            List<string> lst = new List<string>();
            contextMenuStrip1 = new ContextMenuStrip();
            
            item1 = new ToolStripMenuItem(PublicClass.GetLanguageInfor("Channel_Type_Near")); //新建item1
            item1.Name = PublicClass.GetLanguageInfor("Channel_Type_Near");
            item1.ToolTipText = PublicClass.GetLanguageInfor("Channel_Type_Near");
            item1.Click += new System.EventHandler(this.tsm_Click); //引用既有的函式 当作item1被按下后要执行的动作;
            item1.Tag = obj;
            if (!contextMenuStrip1.Items.Contains(item1))
                contextMenuStrip1.Items.Add(item1);
            item1 = new ToolStripMenuItem(PublicClass.GetLanguageInfor("Channel_Type_Key")); //新建item1
            item1.Name = PublicClass.GetLanguageInfor("Channel_Type_Key");
            item1.ToolTipText = PublicClass.GetLanguageInfor("Channel_Type_Key");
            item1.Click += new System.EventHandler(this.tsm_Click); //引用既有的函式 当作item1被按下后要执行的动作;
            item1.Tag = obj;
            if (!contextMenuStrip1.Items.Contains(item1))
                contextMenuStrip1.Items.Add(item1);


            // Because the menu is disposed on mouse leave, it cannot be shown again once the
            // pointer leaves it.
            contextMenuStrip1.MouseLeave += new System.EventHandler(this.CB_Mouseleaved);
            return contextMenuStrip1;
        }
        //并联鼠标右键选择菜单
        private void CB_StripMenu_Close(object sender, EventArgs e)
        {
            // Closes the menu on mouse leave only when the main window's supportFS is 1, the same
            // condition under which LB_Clicked shows these menus.
            try
            {
                if (g_mainfrm != null)
                {
                    if (1 == g_mainfrm.supportFS)
                    {
                        ContextMenuStrip lb = (ContextMenuStrip)sender;
                        lb.Close();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Runs on MouseHover. When supportFS is 1 and the label's Tag matches an entry, it
        /// attaches a new menu from getCMS, shows it just below the label and moves the pointer
        /// down one label height.
        /// </summary>
        private void LB_Clicked(object sender, EventArgs e)
        {
            try
            {
                if (g_mainfrm != null)
                {
                    if (1 == g_mainfrm.supportFS)
                    {
                        Label lb = (Label)sender;
                        // Only labels whose Tag matches an entry get a menu, and the loop stops at
                        // the first match.
                        for (int i = 0; i < PinToChannelLst.Count; i++)
                        {
                            if (lb.Tag.ToString() == PinToChannelLst.ElementAt(i).TK)
                            {
                                lb.ContextMenuStrip = getCMS(lb);
                                // This handler is added after getCMS's own, so leaving the menu
                                // runs the dispose handler first and then this close handler.
                                lb.ContextMenuStrip.MouseLeave += new System.EventHandler(this.CB_StripMenu_Close);
                                lb.Update();
                                lb.ContextMenuStrip.Items[0].Select();
                                lb.ContextMenuStrip.Focus();
                                // The point is in label coordinates, so (0, label height) puts the
                                // menu directly under the label.
                                lb.ContextMenuStrip.Show(lb, new Point(0, lb.Height));
                                Point mousePosition = default(Point);
                                mousePosition.X = Control.MousePosition.X;
                                mousePosition.Y = Control.MousePosition.Y;
                                SetCursorPos(mousePosition.X, mousePosition.Y + lb.Height);  //设置鼠标位置，不会自动选中该菜单
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Creates one label per pin on the first tab, places it beside the matching edge of
        /// pictureBox1 and fills it from the entry whose pin text equals the pin number. More than
        /// 28 pins are spread over four sides with nCountIC / 4 pins each; otherwise there are two
        /// columns of nCountIC / 2. A pin with no entry shows only its number and gets no Tag.
        /// </summary>
        void  DrawPins()
        {
            int nCountIC = 0;
            int nTextPostion = 0;
            int nTkX = 0;
            if (PinToChannelLst.Count > 0)
                nCountIC = PinToChannelLst.ElementAt(0).pinnum;
            // An entry reaches a label only if its pin text equals the decimal pin number, so a
            // pin text of 07 would not match label 7.
            if (nCountIC > 28)
            {
                int nExt = 0;//余值
                int nDevidPin = 0;              
                int nPinLen = 0;
                
                // The picture height is split into equal slots for one side, and the remainder
                // nExt is shared as a margin; the same pitch is used across the width. With 48
                // pins and a 400 pixel picture: 12 per side, nExt = 4, nDevidPin = 33.
                nExt = pictureBox1.Size.Height % (nCountIC / 4);
                nDevidPin = (pictureBox1.Size.Height - nExt) / (nCountIC / 4);
                nPinLen = nDevidPin*7/8;
                nTkX = nDevidPin / 8;
                nTextPostion = 30;//根据实际情况调整
                for (int j = 0; j < nCountIC; j++)//左右
                {
                    Label lb = new Label();
                    lb.Click += new System.EventHandler(this.LB_Selected);
                    lb.MouseHover += new EventHandler(this.LB_Clicked);
                    this.tabControl1.TabPages[0].Controls.Add(lb);
                    // Second quarter: right side, counted upward from the bottom. With the 48-pin
                    // numbers, pin 13 (j = 12) sits at Y + 400 - 33 - 2, and each later pin is 33
                    // pixels higher.
                    if (j >= nCountIC/4 && j < nCountIC * 2 / 4)
                    {
                        foreach (var item in PinToChannelLst)
                        {
                            // Each non-matching entry before the match resets the text to the bare
                            // number; a match overwrites it and stops the scan, so only a pin with
                            // no matching entry keeps the bare number.
                            if (item.pin == (j + 1).ToString())
                            {
                                lb.Text = (j + 1).ToString() + " " + item.TK;
                                lb.Tag = item.TK;
                                // A selected entry colors the label by type, green for 1 and lawn
                                // green for 2; a selected entry of any other type keeps the
                                // label's default background.
                                if (item.bSelected)
                                {
                                    if(item.type == 1)
                                        lb.BackColor = Color.Green;
                                    else if (item.type == 2)
                                        lb.BackColor = Color.LawnGreen;
                                }
                                else
                                {
                                    lb.BackColor = Color.Transparent;
                                }
                                break;
                            }
                            else
                                lb.Text = (j + 1).ToString();
                        }
                        // The label is sized to its measured text plus one pixel, so longer TK
                        // names give wider labels.
                        SizeF sf = lb.CreateGraphics().MeasureString(lb.Text, lb.Font);
                        lb.Location = new Point(pictureBox1.Location.X + pictureBox1.Size.Width, pictureBox1.Location.Y + pictureBox1.Height - nDevidPin - nExt/2 - j % (nCountIC / 4) * nDevidPin);
                        lb.Size = new Size((int)sf.Width+1, (int)sf.Height+1);
                    }
                    else if (j < nCountIC / 4)
                    {
                        // First quarter: below the picture, left to right, starting nExt/2 in; the
                        // pin number sits above the TK name.
                        foreach (var item in PinToChannelLst)
                        {
                            if (item.pin == (j + 1).ToString())
                            {
                                lb.Text = (j + 1).ToString()+"\n" + item.TK;
                                lb.Tag = item.TK;
                                if (item.bSelected)
                                {
                                    if(item.type == 1)
                                        lb.BackColor = Color.Green;
                                    else if (item.type == 2)
                                        lb.BackColor = Color.LawnGreen;
                                }
                                else
                                {
                                    lb.BackColor = Color.Transparent;
                                }
                                break;
                            }
                            else
                                lb.Text = (j + 1).ToString();
                        }
                        SizeF sf = lb.CreateGraphics().MeasureString(lb.Text, lb.Font);
                        lb.Location = new Point(pictureBox1.Location.X + nExt/2 + j % (nCountIC / 4) * nDevidPin, pictureBox1.Location.Y + pictureBox1.Height);
                        lb.Size = new Size((int)sf.Width+1, (int)sf.Height+1);
                    }
                    
                    else if (j >= nCountIC * 2 / 4&& j < nCountIC * 3 / 4)
                    {
                        // Third quarter: above the picture, right to left, raised by the text
                        // height so it clears the top edge; the TK name sits above the number.
                        foreach (var item in PinToChannelLst)
                        {
                            if (item.pin == (j + 1).ToString())
                            {
                                lb.Text = item.TK + "\n" + (j + 1).ToString();
                                lb.Tag = item.TK;
                                if (item.bSelected)
                                {
                                    if (item.type == 1)
                                        lb.BackColor = Color.Green;
                                    else if (item.type == 2)
                                        lb.BackColor = Color.LawnGreen;
                                }
                                else
                                {
                                    lb.BackColor = Color.Transparent;
                                }
                                break;
                            }  
                            else
                                lb.Text = (j + 1).ToString();

                        }
                        SizeF sf = lb.CreateGraphics().MeasureString(lb.Text, lb.Font);
                        lb.Location = new Point(pictureBox1.Location.X + pictureBox1.Size.Width - nDevidPin - nExt/2 - j % (nCountIC / 4) * nDevidPin, pictureBox1.Location.Y - (int)(sf.Height));
                        lb.Size = new Size((int)sf.Width+1, (int)sf.Height+1);
                    }
                    else
                    {
                        // Last quarter: left of the picture, top to bottom, pushed out by the text
                        // width plus 5 pixels so it ends at the picture's edge.
                        foreach (var item in PinToChannelLst)
                        {
                            if (item.pin == (j + 1).ToString())
                            {
                                lb.Text = item.TK + " " + (j + 1).ToString() ;
                                lb.Tag = item.TK;
                                if (item.bSelected)
                                {
                                    if (item.type == 1)
                                        lb.BackColor = Color.Green;
                                    else if (item.type == 2)
                                        lb.BackColor = Color.LawnGreen;
                                }
                                else
                                {
                                    lb.BackColor = Color.Transparent;
                                }
                                break;
                            }
                            else
                                lb.Text = (j + 1).ToString();
                        }
                        SizeF sf = lb.CreateGraphics().MeasureString(lb.Text, lb.Font);
                        lb.Location = new Point(pictureBox1.Location.X - (int)(sf.Width) - 5, pictureBox1.Location.Y + nExt/2 + j % (nCountIC / 4) * nDevidPin);
                        lb.Size = new Size((int)sf.Width+5, (int)sf.Height+1);
                    }          
                }
            }
            else
            {
                int nExt = 0;//余值
                int nDevidPin = 0;
                int nPinLen = 0;
                
                // Two-column layout with half the pins per side. With 28 pins and a 420 pixel
                // picture: 14 per side, nExt = 0, nDevidPin = 30, and labels are nPinLen = 26
                // high, leaving a 4 pixel gap between them.
                nExt = pictureBox1.Size.Height % (nCountIC / 2);
                nDevidPin = (pictureBox1.Size.Height - nExt) / (nCountIC / 2);
                nPinLen = nDevidPin*7/8;
                nTkX = nDevidPin / 8;
                nTextPostion = 30;//根据实际情况调整
                for (int j = 0; j < nCountIC; j++)//左右
                {
                    Label lb = new Label();
                    lb.Click += new System.EventHandler(this.LB_Selected);
                    lb.MouseHover += new EventHandler(this.LB_Clicked);
                    this.tabControl1.TabPages[0].Controls.Add(lb);
                    // Second half: right column, starting at the bottom and counting upward, so
                    // with 28 pins pin 15 sits at 394 and pin 14 at 390 from the picture's top,
                    // both near the bottom.
                    if (j >= nCountIC / 2)
                    {
                        foreach (var item in PinToChannelLst)
                        {
                            if (item.pin == (j + 1).ToString())
                            {
                                lb.Text = (j + 1).ToString() +" "+ item.TK;
                                lb.Tag = item.TK;
                                if (item.bSelected)
                                {
                                    if (item.type == 1)
                                        lb.BackColor = Color.Green;
                                    else if (item.type == 2)
                                        lb.BackColor = Color.LawnGreen;
                                }
                                else
                                {
                                    lb.BackColor = Color.Transparent;
                                }
                                break;
                            }
                            else
                                lb.Text = (j + 1).ToString();
                        }
                        
                        SizeF sf = lb.CreateGraphics().MeasureString(lb.Text, lb.Font);
                        lb.Location = new Point(pictureBox1.Location.X + pictureBox1.Size.Width, pictureBox1.Location.Y + pictureBox1.Height - nExt/2 -nPinLen - j % (nCountIC / 2) * nDevidPin);
                        lb.Size = new Size((int)sf.Width+5, nPinLen);
                    }
                    else
                    {
                        // First half: left column, top to bottom, with the TK name before the
                        // number.
                        foreach (var item in PinToChannelLst)
                        {
                            if(item.pin == (j+1).ToString())
                            {
                                lb.Text = item.TK +" "+ (j+1).ToString();
                                lb.Tag = item.TK;
                                if (item.bSelected)
                                {
                                    if (item.type == 1)
                                        lb.BackColor = Color.Green;
                                    else if (item.type == 2)
                                        lb.BackColor = Color.LawnGreen;
                                }
                                    
                                else
                                {
                                    lb.BackColor = Color.Transparent;
                                }
                                break;
                            }
                            else
                                lb.Text = (j + 1).ToString();

                        }
                        SizeF sf = lb.CreateGraphics().MeasureString(lb.Text, lb.Font);
                        lb.Location = new Point(pictureBox1.Location.X - (int)sf.Width - 5 , pictureBox1.Location.Y + nExt/2 + j * nDevidPin);
                        lb.Size = new Size((int)sf.Width+5, nPinLen);
                    }
                }
            }
        }

        private void FormPin_Resize(object sender, EventArgs e)
        {
        }

        private void FormPin_Paint(object sender, PaintEventArgs e)
        {
        }
        /// <summary>
        /// Forces a full garbage collection and waits for finalizers, then on Windows NT asks the
        /// system to trim this process's working set; passing -1 for both sizes requests that trim.
        /// </summary>
        static void FlushMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);
        /// <summary>
        /// Groups are pruned and renumbered first, then pin selections are copied back, then
        /// channelsFromPins is called so the owner sees the updated lists, and only after that are
        /// the local copy and the pin labels torn down.
        /// </summary>
        private void FormPin_FormClosed(object sender, FormClosedEventArgs e)
        {
            //移除空的并联通道
            if (g_mainfrm != null)
            {
                // Groups made with + but never given channels sit in the main list with empty
                // channels; the index steps back after each removal so the entry that slid into
                // place is checked too.
                for (int i = 0; i < g_mainfrm.listCombineChans.Count; i++)
                {
                    if (string.IsNullOrEmpty(g_mainfrm.listCombineChans[i].channels))
                    {
                        g_mainfrm.listCombineChans.RemoveAt(i);
                        i--;
                    }
                }
                //2020/10/20 编辑通道后并联通道的数据也保存到并联通道列表中
                for (int i = 0; i < g_mainfrm.listCombineChans.Count; i++)
                {
                    // groupno follows the new list position, so after removals the groups are
                    // numbered 0, 1, 2 with no gaps.
                    g_mainfrm.listCombineChans[i].groupno = (byte)i;
                    string[] strChans = g_mainfrm.listCombineChans[i].channels.Split(',');
                    if (strChans != null && strChans.Length > 0)
                    {
                        if (g_mainfrm.listCombineChans[i].lstCombineChanns.Count > 0)
                            g_mainfrm.listCombineChans[i].lstCombineChanns.Clear();
                        // One CombineChannels is built per channel in the group, each with
                        // MAXTKPARAM empty result slots. Channels "1,3" give two entries whose
                        // channelNo is "1" and "3".
                        for (int j = 0; j < strChans.Length; j++)
                        {
                            CombineChannels combineChannels = new CombineChannels();
                            combineChannels.bAdjustedSucc = false;
                            combineChannels.channels = g_mainfrm.listCombineChans[i].channels;
                            combineChannels.channelNo = strChans[j];
                            combineChannels.groupno = g_mainfrm.listCombineChans[i].groupno;
                            combineChannels.name = g_mainfrm.listCombineChans[i].name;
                            for (int n = 0; n < g_mainfrm.MAXTKPARAM; n++)
                            {
                                combineChannels.lstCombineResult.Add("");
                            }
                            g_mainfrm.listCombineChans[i].lstCombineChanns.Add(combineChannels);
                        }
                    }
                }
            }
            if (PinToChannelLst != null && PinToChannelLst.Count > 0)
            {
                // Write-back goes by position, so the local list must keep the order and count it
                // was copied with. It also needs g_mainfrm, which the JaldaNo constructor sets
                // whenever it copies entries.
                for (int i = 0; i < PinToChannelLst.Count; i++)
                {
                    g_mainfrm.pinToChannelLst[i].bSelected = PinToChannelLst[i].bSelected;
                    g_mainfrm.pinToChannelLst[i].type = PinToChannelLst[i].type;
                }
            }
            // channelsFromPins must be assigned before the window closes; it is invoked
            // unconditionally.
            channelsFromPins("", false);
            bCreated = false;
            if (PinToChannelLst.Count > 0)
                PinToChannelLst.Clear();
            // Disposing a child also removes it from the page's Controls, so index 0 always names
            // the next remaining control. The count is taken once beforehand, so the loop runs
            // once per control on the page, including the picture and the two labels moved there
            // in FormPin_Load.
            int nCountIC = this.tabControl1.TabPages[0].Controls.Count;
            for (int i = 0; i < nCountIC; i++)
            {
                if (this.tabControl1.TabPages[0].Controls[0] != null)
                    this.tabControl1.TabPages[0].Controls[0].Dispose();
            }
        }

        /// <summary>
        /// Each new group goes one 50-pixel row below the last visible one. combineSeq only grows,
        /// so the default name Group n stays above every group made or loaded in this window.
        /// With loaded groups Group 0 and Group 1, the first one added is Group 2 at gb_combine.Y + 150.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            // Every TK in the pin list becomes a combo item, whether or not its pin is selected.
            List<string> groups = new List<string>();
            foreach (PINToTKChannel item in PinToChannelLst)
                groups.Add(item.TK);
            Point p = new Point(gb_combine.Location.X + 10, gb_combine.Location.Y + 50 * (combinecount + 1));
            Size s = new Size(gb_combine.Width - 20, 50);
            AddGroup(combineSeq, groups, p, s);
        }

        //2020/10/20 打开编辑通道窗口同步加载已添加的并联通道信息
        private void LoadCombineChannels(List<CombineGroup> list)
        {
            // Rows are rebuilt in list order, and combinecount rises in AddGroupFromCfg, so each
            // group lands one 50 pixel row below the previous one. The entries are not added
            // again, because they are already in the main list.
            if (list != null && list.Count > 0 && PinToChannelLst != null && PinToChannelLst.Count > 0)
            {
                List<string> groups = new List<string>();
                foreach (PINToTKChannel item in PinToChannelLst)
                    groups.Add(item.TK);
                foreach (CombineGroup item in list)
                {
                    Point p = new Point(gb_combine.Location.X + 10, gb_combine.Location.Y + 50 * (combinecount + 1));
                    Size s = new Size(gb_combine.Width - 20, 50);
                    AddGroupFromCfg(item.name, item.channels, groups, p, s);
                }
            }
        }
        /// <summary>
        /// Builds one group row like AddGroup, but under a saved name, with the saved channels
        /// ticked and without adding a CombineGroup to the main list.
        /// </summary>
        private void AddGroupFromCfg(string groupname, string chans, List<string> ckcb_list, Point p, Size s)
        {
            GroupBox gb = new GroupBox();
            gb_combine.Controls.Add(gb);
            gb.Text = groupname;
            gb.Location = new Point(p.X + 5, p.Y);//MainForm.cs中 显示出并联设置。（同在区域块中）
            gb.Size = s;
            gb.BringToFront();
            PresentationControls.CheckBoxComboBox cbcb = new PresentationControls.CheckBoxComboBox();
            gb.Controls.Add(cbcb);
            foreach (string i in ckcb_list)
                cbcb.Items.Add(i);
            cbcb.Location = new Point(gb.Location.X + 10, gb.Location.Y + 20);
            // The combo takes seven eighths of the row width and sits at (10, 20) inside the group
            // box; only the second Location assignment stays in effect.
            cbcb.Size = new Size(7 * gb.Size.Width/ 8, gb.Size.Height - 25);
            cbcb.Location = new Point(10, 20);
            cbcb.TextChanged += cbcb_TextChanged;
            // The combo and the minus button both carry the group name in Tag; cbcb_TextChanged
            // and btn_del_Click use it to find the matching CombineGroup by name.
            cbcb.Tag = gb.Text;
            if (!string.IsNullOrEmpty(chans))
            {
                // Saved channels may be separated by ASCII or full-width commas; each piece is
                // trimmed and prefixed with TK, so 1, 3 ticks TK1 and TK3.
                string[] strchans = chans.Split(new string[] { ",", "，" }, StringSplitOptions.None);
                foreach (string str in strchans)
                {
                    foreach (var item in cbcb.CheckBoxItems)
                    {
                        if ("TK" + str.Trim() == item.Text)
                        {
                            item.CheckState = CheckState.Checked;
                            break;
                        }
                    }
                }
            }

            cbcb.BringToFront();

            Button btn = new Button();
            gb.Controls.Add(btn);
            btn.Text = "-";
            btn.Location = new Point(cbcb.Location.X + cbcb.Size.Width + 10, cbcb.Location.Y);
            // The button takes the width left after the combo: with a 380 pixel row the combo is
            // 332 wide, the button starts at 352 and is 380 - 332 - 25 = 23 wide.
            btn.Size = new Size(gb.Width - cbcb.Width - 25, cbcb.Height);
            btn.Click += btn_del_Click;
            btn.Tag = gb.Text;
            btn.BringToFront();
            CombineGroup model = new CombineGroup();
            model.name = gb.Text;
            combinecount++;
            combineSeq++;
            // A loaded name of the form Group n lifts combineSeq to n + 1 unless it is already
            // higher, so loading Group 5 alone leaves combineSeq at 6; any other name only adds
            // one.
            Match seqMatch = Regex.Match(groupname ?? "", @"^Group (\d+)$");
            int seqNo;
            if (seqMatch.Success && int.TryParse(seqMatch.Groups[1].Value, out seqNo) && seqNo >= combineSeq)
                combineSeq = seqNo + 1;
        }
        /// <summary>
        /// Adds an empty row named Group no and registers a matching CombineGroup with no channels
        /// in the main list, which FormPin_FormClosed drops if it is still empty when the window
        /// closes.
        /// </summary>
        private void AddGroup(int no,List<string> ckcb_list, Point p, Size s)
        {
            GroupBox gb = new GroupBox();
            gb_combine.Controls.Add(gb);
            gb.Text = "Group "+ no.ToString();
            gb.Location = new Point(p.X + 5, p.Y);//MainForm.cs中 显示出并联设置。（同在区域块中）
            gb.Size = s;
            gb.BringToFront();
            PresentationControls.CheckBoxComboBox cbcb = new PresentationControls.CheckBoxComboBox();
            gb.Controls.Add(cbcb);
            foreach (string i in ckcb_list)
                cbcb.Items.Add(i);
            cbcb.Location = new Point(gb.Location.X + 10, gb.Location.Y + 20);
            cbcb.Size = new Size(7 * gb.Size.Width / 8, gb.Size.Height - 25);
            cbcb.Location = new Point(10, 20);
            cbcb.TextChanged += cbcb_TextChanged;
            cbcb.Tag = gb.Text;
            cbcb.BringToFront();

            Button btn = new Button();
            gb.Controls.Add(btn);
            btn.Text = "-";
            btn.Location = new Point(cbcb.Location.X + cbcb.Size.Width + 10, cbcb.Location.Y);
            btn.Size = new Size(gb.Width - cbcb.Width - 25, cbcb.Height);
            btn.Click += btn_del_Click;
            btn.Tag = gb.Text;
            btn.BringToFront();
            CombineGroup model = new CombineGroup();
            model.name = gb.Text;
            if (g_mainfrm != null)
            {
                g_mainfrm.listCombineChans.Add(model);
            }
            combinecount++;
            combineSeq++;
        }
        /// <summary>
        /// Removes the row for name from gb_combine and moves up by ItemHeight every row whose
        /// group comes later in the main list. It walks listCombineChans rather than the controls,
        /// so the entry must still be in the list; btn_del_Click removes it afterwards.
        /// </summary>
        private void DelGroup(string name)
        {
            bool isfound = false;
            for (int i = 0; i < g_mainfrm.listCombineChans.Count; i++)
            {
                if (isfound)
                {
                    foreach (Control co in gb_combine.Controls)
                    {
                        if (co is GroupBox && co.Text.Equals(g_mainfrm.listCombineChans[i].name))
                        {
                            // Rows are placed 50 pixels apart, so shifting by ItemHeight closes
                            // the gap left by the removed row.
                            co.Location = new Point(co.Location.X, co.Location.Y - ItemHeight);
                            break;
                        }
                    }
                }
                else
                {
                    if (g_mainfrm.listCombineChans[i].name.Equals(name))
                    {
                        foreach (Control co in gb_combine.Controls)
                        {
                            if (co is GroupBox && co.Text.Equals(name)) {
                                // The children are detached from the group box before the box
                                // leaves gb_combine; combinecount falls so the next + row fills
                                // the freed bottom slot.
                                while (co.Controls.Count > 0) {
                                    co.Controls.Remove(co.Controls[0]);
                                }
                                gb_combine.Controls.Remove(co);
                                isfound = true;
                                combinecount--;
                                break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Row spacing DelGroup uses when shifting rows; it matches the 50 pixels used when rows
        /// are placed.
        /// </summary>
        int ItemHeight = 50;
        /// <summary>
        /// Stores the combo's text as the channels of the group named in its Tag. Then for each
        /// comma-separated token it marks the pin whose TK is TK plus that token as selected with
        /// type 1 and a green label, unless it was already selected, and ticks the matching item.
        /// With the text 2,5, pins TK2 and TK5 are selected.
        /// </summary>
        void cbcb_TextChanged(object sender, EventArgs e)
        {
            PresentationControls.CheckBoxComboBox tb1 = (PresentationControls.CheckBoxComboBox)sender;
            if (g_mainfrm != null)
            {
                for (int i = 0; i < g_mainfrm.listCombineChans.Count; i++)
                {
                    if (g_mainfrm.listCombineChans[i].name.Equals(tb1.Tag))
                    {
                        g_mainfrm.listCombineChans[i].channels = tb1.Text;
                        break;
                    }
                }
            }
            if (!tb1.Text.Equals(""))
            {
                string[] tksplit = tb1.Text.Split(new string[] { ",", "，" }, StringSplitOptions.None);
                foreach (string str in tksplit)
                {
                    for (int i = 0; i < PinToChannelLst.Count; i++)
                    {
                        if (PinToChannelLst[i].TK.Equals("TK" + str))
                        {
                            // An already selected pin keeps its type, so a Near pin (type 2) stays
                            // Near when it is added to a group.
                            if (!PinToChannelLst[i].bSelected)
                            {
                                PinToChannelLst[i].type = 1;
                                PinToChannelLst[i].bSelected = true;
                                for (int j = 0; j < this.tabControl1.TabPages[0].Controls.Count; j++)
                                {
                                    Control cotemp = this.tabControl1.TabPages[0].Controls[j];
                                    if (cotemp.Tag != null && cotemp.Tag.Equals(PinToChannelLst[i].TK))
                                    {
                                        cotemp.BackColor = Color.Green;
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                    }
                    for (int i = 0; i < tb1.CheckBoxItems.Count; i++)
                    {
                        if (tb1.CheckBoxItems[i].Text.Equals("TK" + str))
                        {
                            if (!tb1.CheckBoxItems[i].Checked)
                                tb1.CheckBoxItems[i].Checked = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                // Empty text unticks every item; unticking never clears a pin's selection here.
                for (int i = 0; i < tb1.CheckBoxItems.Count; i++)
                {
                    if (tb1.CheckBoxItems[i].Checked)
                        tb1.CheckBoxItems[i].Checked = false;
                }
            }
        }
        /// <summary>
        /// DelGroup runs first because it finds the row through the entry that is still listed; the
        /// first entry with that name is then removed from the main list.
        /// </summary>
        void btn_del_Click(object sender, EventArgs e)
        {
            Button tb1 = (Button)sender;
            string tag = (string)tb1.Tag;
            DelGroup(tag);
            for (int i = 0; i < g_mainfrm.listCombineChans.Count; i++)
            {
                if (g_mainfrm.listCombineChans[i].name.Equals(tag))
                {
                    g_mainfrm.listCombineChans.RemoveAt(i);
                    return;
                }
            }
        }

        private void tabControl1_SizeChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Re-fits every group row to the new width: the row is gb_combine's width minus 20, the
        /// combo takes seven eighths of it and the button the rest, both 25 pixels shorter than the
        /// row. With gb_combine 400 wide, a row is 380, the combo 332 and the button 23 at x 352.
        /// </summary>
        private void gb_combine_SizeChanged(object sender, EventArgs e)
        {
            foreach (Control co in gb_combine.Controls)
            {
                if (co is GroupBox)
                {
                    Size s = new Size(gb_combine.Width - 20, 50);
                    co.Size = s;
                    foreach (Control con in co.Controls)
                    {
                        if (con is PresentationControls.CheckBoxComboBox)
                        {
                            con.Location = new Point(10, 20);
                            con.Size = new Size(7 * co.Size.Width  / 8, co.Size.Height - 25);
                        }
                        else if (con is Button)
                        {
                            con.Location = new Point(10 + (7 * co.Size.Width / 8) + 10, 20);
                            con.Size = new Size(co.Width - 7 * co.Size.Width / 8 - 25, co.Size.Height - 25);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the control whose text matches gb_combine's localized caption to its stored base Y
        /// minus the new scroll value; with a Tag of 22 and a NewValue of 30 it moves to -8. The
        /// base is the Tag set in FormPin_Load.
        /// </summary>
        private void tabPage2_Scroll(object sender, ScrollEventArgs e)
        {
            foreach (Control co in this.tabControl1.TabPages[1].Controls)
            {
                if (co.Text.Equals(PublicClass.GetLanguageInfor("已设置信息")))
                {
                    if (co is VScrollBar)
                        continue;
                    co.Location = new Point(co.Location.X, (int)co.Tag - e.NewValue);
                    break;
                }
            }
        }
    }
}
