/*
 * Lets a user pick touch-key pins on a drawn chip outline and put the picked channels in order,
 * then runs a slider or wheel test against the device on a background thread and shows the
 * position the device reports. The constructor copies pin data from the main window. Load picks
 * the chip image and calls DrawPins to place one clickable label per pin, and each label click
 * toggles its pin and shows or hides a channel chip through AddOrDelChannel. The start button
 * checks the scale, locks the pin labels and starts a worker that sends per-channel values, the
 * channel order and the scale, then polls key status. The worker runs until
 * sliderstatusThreadIsRun is cleared, which is the stop signal shared with the UI thread, and the
 * form refuses to close while that flag is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using WaveForm;

namespace SELMEDOR
{
    public partial class SliderTestForm : Form
    {
        /// <summary>
        /// Number of channel chips per row in the order box; AddOrDelChannel starts a new row after
        /// this many.
        /// </summary>
        private const int numberOfKey = 8;
        private CheckBox[] CHS = null;
        /// <summary>
        /// Stays null when the main window had no pin entries, which makes LB_Selected ignore every
        /// click.
        /// </summary>
        JaldaNo     g_mainfrm = null;
        /// <summary>
        /// Per-pin state for this form, built in the constructor. bSelected is the pick made here;
        /// bIsCanSelected says whether the pin may be picked at all.
        /// </summary>
        public List<PINToTKChannel> PinToChannelLst = new List<PINToTKChannel>();
        /// <summary>
        /// Channel chips in creation order. Chips of deselected pins stay in the list, hidden and
        /// with an empty Mark, so their slot can be reused; the visible chips give the channel
        /// order sent to the device.
        /// </summary>
        List<Channel> channelLst = new List<Channel>();
        /// <summary>
        /// One label per pin, created by DrawPins; OperateLabelControl and button_reset_Click walk
        /// this list.
        /// </summary>
        List<Label> labelList = new List<Label>();
        Thread sliderstatusThread = null;
        Thread  wheelstatusThread = null;
        /// <summary>
        /// Written by the UI thread and read by the worker loop; clearing it is how a running test
        /// is asked to stop.
        /// </summary>
        bool sliderstatusThreadIsRun = false;
        bool wheelstatusThreadIsRun = false;
        /// <summary>
        /// Chooses which worker method the start button runs.
        /// </summary>
        bool bTested = false;
        /// <summary>
        /// 0 selects the slider view and its scale box. The start and stop paths treat 1 as the
        /// wheel view, while Load shows the wheel view for any value other than 0.
        /// </summary>
        public int testType = -1;
        /// <summary>
        /// Rows of per-channel test data: the length of row 0 sets the channel count, row 4 holds
        /// the values and row 10 the direction factors used in ScaleStatusRunning.
        /// </summary>
        private List<object[]> lstChannelTestResult = null;
        private ToolTip pinTips = new ToolTip();//声明一个提示
        /// <summary>
        /// Pin record: TK is the key name used as label Tag and chip Mark, pin is the pin number as
        /// text and is matched against label positions, and pinnum is the chip's total pin count.
        /// </summary>
        public class PINToTKChannel
        {
            public string TK;
            public string pin;
            public int   pinnum;
            public string ICname;
            public bool   bSelected;
            public string curChannel;
            public bool   bIsCanSelected;
        }
        /// <summary>
        /// Copies the main window's pin list field by field into new records, so picks made here
        /// leave the main window's entries unchanged. A pin selected there becomes selectable here
        /// but starts unselected, so the user picks the test channels afresh; any other pin is
        /// marked not selectable and DrawPins later disables its label.
        /// </summary>
        public SliderTestForm(JaldaNo mainfrm,List<object[]>lstResult, bool bTest,int type)
        {
            InitializeComponent();          
            bTested = bTest;
            testType = type;
            lstChannelTestResult = lstResult;
            
            if (labelList.Count > 0)
            {
                labelList.Clear();
            }

            // With an empty main list nothing is copied and g_mainfrm stays null, so Load returns
            // early and no pins are drawn.
            if (mainfrm.pinToChannelLst.Count > 0)
             {
                 g_mainfrm = mainfrm;

                 if (PinToChannelLst.Count > 0)
                     PinToChannelLst.Clear();

                 for (int i = 0; i < mainfrm.pinToChannelLst.Count; i++)
                 {
                     PINToTKChannel tmp = new PINToTKChannel();
                     tmp.pinnum = mainfrm.pinToChannelLst.ElementAt(i).pinnum;
                     tmp.pin = mainfrm.pinToChannelLst.ElementAt(i).pin;
                     tmp.ICname = mainfrm.pinToChannelLst.ElementAt(i).ICname;
                     tmp.TK = mainfrm.pinToChannelLst.ElementAt(i).TK;
                     tmp.bSelected = mainfrm.pinToChannelLst.ElementAt(i).bSelected;
                     if (tmp.bSelected)
                     {
                         tmp.bIsCanSelected = true;
                         tmp.bSelected = false;
                     }
                     else
                     {
                         tmp.bIsCanSelected = false;
                     }

                     PinToChannelLst.Add(tmp);                                       
                 }
             }

             if (channelLst.Count > 0)
                 channelLst.Clear();                  
            
        }
        /// <summary>
        /// Picks the chip image from the first record's pin count and places the chip-name label
        /// inside it. It then sets the localised texts, shows either the slider or the wheel
        /// controls and draws the pin labels. DrawPins computes positions from pictureBox1's size,
        /// so the image must be loaded and sized first.
        /// </summary>
        private void SliderTestForm_Load(object sender, EventArgs e)
        {
            int pinnum = 0;
            // Without pin records the form keeps its designer texts and has no pin labels; this
            // return also keeps DrawPins from dividing by a zero pin count.
            if (PinToChannelLst.Count > 0)
                pinnum = PinToChannelLst.ElementAt(0).pinnum;
            else
                return;

            // Above 28 pins the IC5 image is used and DrawPins lays the pins out on four sides;
            // otherwise the IC1-1 image is used, with pins on the left and right.
            if (pinnum > 28)
            {
                pictureBox1.Image = Image.FromFile(Application.StartupPath.ToString() + "\\resource\\IC5.png");
                pictureBox1.Size = pictureBox1.Image.Size;
                // Puts the name label roughly in the chip body: for a 150-pixel-wide image the x
                // offset is 150*3/7 = 64 pixels.
                label3.Location = new Point(pictureBox1.Location.X + pictureBox1.Size.Width * 3 / 7, pictureBox1.Location.Y + pictureBox1.Size.Height * 4 / 7);
            }
            else
            {
                pictureBox1.Image = Image.FromFile(Application.StartupPath.ToString() + "\\resource\\IC1-1.png");
                pictureBox1.Size = pictureBox1.Image.Size;
                label3.Location = new Point(pictureBox1.Location.X + pictureBox1.Size.Width / 3, pictureBox1.Location.Y + pictureBox1.Size.Height * 3 / 5);

            }

            label3.Text = PinToChannelLst.ElementAt(0).ICname;
            label3.TextAlign = ContentAlignment.MiddleCenter;
            label3.BackColor = Color.Transparent;
            label1.Text = PublicClass.GetLanguageInfor("TK_Pin_Description");
            label1.Visible = false;
            // Slider view: the scale box and progress bar stay visible and the wheel group is
            // hidden.
            if (testType == 0)
            {
                groupBox_channelorder.Text = PublicClass.GetLanguageInfor("par_lab_Selchannel");
                label_Scale.Text = PublicClass.GetLanguageInfor("Slider_Scale");
                groupBox2.Text = PublicClass.GetLanguageInfor("Slider_Scale_Set");
                groupBox_sliderstatus.Text = PublicClass.GetLanguageInfor("Slider_Status");
                this.Text = PublicClass.GetLanguageInfor("Slider_Test");
                label_progress.Text = "";
                button_reset.Text = PublicClass.GetLanguageInfor("Slider_Reset");
                button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");
                //滑条控件
                pictureBox2.Visible = false;
                label_orderset.Visible = false;
                groupBox_wheel.Visible = false;
                tb_scale_wheel.Visible = false;
                groupBox1.Text =PublicClass.GetLanguageInfor("menu_TK_pin");
            }
            else
            {
                //滑轮控件
                label_orderset.Visible = true;
                // Wheel view: hides the slider scale group and the progress controls and keeps the
                // wheel group with its own scale box.
                label_Scale.Visible = true;
                groupBox2.Visible = false;
                groupBox_sliderstatus.Visible = false;
                progressBar1.Visible = false;
                label_progress.Visible = false;
                groupBox_channelorder.Text = PublicClass.GetLanguageInfor("par_lab_Selchannel");
                groupBox_wheel.Text = PublicClass.GetLanguageInfor("Wheel_Status");
                this.Text = PublicClass.GetLanguageInfor("Button_Wheel_Test");
                button_reset.Text = PublicClass.GetLanguageInfor("Slider_Reset");
                button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");
                groupBox1.Text = PublicClass.GetLanguageInfor("menu_TK_pin");
            }
            // Runs only after the image size is set above, because the pin positions are computed
            // from pictureBox1's size.
            DrawPins();
            DrawPie();
            timer1.Start();
            string ExeFilePath = Application.StartupPath;
            // The window icon follows the localised ToolName entry, with a common icon for any
            // other value.
            if ("RD" == PublicClass.GetLanguageInfor("ToolName"))
            {
                //启动器的图标
                this.Icon = new Icon(ExeFilePath + "\\resource\\logo.ico");
            }
            else if ("SOC" == PublicClass.GetLanguageInfor("ToolName"))
            {
                this.Icon = new Icon(ExeFilePath + "\\resource\\my.ico");
            }
            else
                this.Icon = new Icon(ExeFilePath + "\\resource\\common.ico");

        }
        /// <summary>
        /// Only sets the caption above the wheel scale box; ScaleStatusRunning draws the wheel
        /// itself.
        /// </summary>
        private void DrawPie()
        {
            label_orderset.Text = PublicClass.GetLanguageInfor("Slider_Scale");
        }
        /// <summary>
        /// Sets bWheelDirection from a combo box: clockwise text clears it, anticlockwise text sets
        /// it, and any other text leaves it unchanged. ScaleStatusRunning reads this flag to choose
        /// the sign of the wheel angle.
        /// </summary>
        private void Direction_Selected(object sender, EventArgs e)
        {
            try
            {
                ComboBox temp = (ComboBox)sender;
                string s = temp.SelectedText;
                if (temp.Text == PublicClass.GetLanguageInfor("Clockwise"))        //顺时针
                {
                    bWheelDirection = false;
                }
                else if (temp.Text == PublicClass.GetLanguageInfor("Anticlockwise"))   //逆时针
                {
                    bWheelDirection = true;
                }
               
            }
            catch (Exception)
            { }
        }
        private void CB_Selected(object sender, EventArgs e)
        {
            try
            {
                bool flag = false;
                CheckBox temp = (CheckBox)sender;
            }
            catch (Exception)
            {
                
               
            }
        }
    
        /// <summary>
        /// The label's Tag holds the pin's TK. The first record with that TK flips bSelected, the
        /// label turns green or transparent, and AddOrDelChannel shows or hides the matching chip.
        /// Labels drawn without a matching record keep a null Tag, so a click on them ends in the
        /// catch block with nothing changed.
        /// </summary>
        private void LB_Selected(object sender, EventArgs e)
        {
            try
            {
                if (g_mainfrm != null)
                {
                    Label temp = (Label)sender;
                    string strTK = temp.Tag.ToString();
                    for (int i = 0; i < PinToChannelLst.Count; i++)
                    {
                        if (PinToChannelLst.ElementAt(i).TK == strTK)
                        {
                            if (PinToChannelLst.ElementAt(i).bSelected)
                            {
                                PinToChannelLst.ElementAt(i).bSelected = false;
                                temp.BackColor = Color.Transparent;
                                AddOrDelChannel(PinToChannelLst.ElementAt(i), false);
                            }
                            else
                            {
                                // Selecting any pin re-enables the start button. Deselecting
                                // leaves the button as it is, and the start handler itself checks
                                // that a pin is selected.
                                button_StartOrStop.Enabled = true;
                                PinToChannelLst.ElementAt(i).bSelected = true;
                                temp.BackColor = Color.Green;
                                AddOrDelChannel(PinToChannelLst.ElementAt(i), true);
                            }

                            break;
                        }
                    }

                }


            }
            catch (Exception)
            {


            }

        }
        /// <summary>
        /// A new selection first takes the earliest hidden chip, so chips keep their screen places
        /// and a reselected pin can land in an earlier slot than before. A new chip is created at
        /// the next grid position only when no hidden chip exists.
        /// </summary>
        private void AddOrDelChannel(PINToTKChannel tmp,bool flag)
        {
            int size = numberOfKey;
            Point p;
            bool bFind = false;
            if(flag)
            {
                //调高那个visible为false的Mark
                foreach (Channel ch in channelLst)
                {
                    // An empty Mark marks a chip freed by a deselection.
                    if (ch.Mark == "")
                    {
                        ch.Mark = tmp.TK;
                        ch.Visible = true;
                        bFind = true;
                        break;
                    }
                }

                //当找不到的时候新建一个
                if (!bFind)
                {
                    Channel newChannel = new Channel();
                    // If an image file cannot be loaded, the error is ignored and the chip is
                    // created without that image.
                    try
                    {
                        newChannel.imgup = Image.FromFile(Application.StartupPath.ToString() + "\\resource\\btup5.jpg");
                        newChannel.imgdown = Image.FromFile(Application.StartupPath.ToString() + "\\resource\\btdown1.jpg");
                    }
                    catch (Exception)
                    {
                    }
                    newChannel.SetColor =Color.Green;
                     //本控件布局方式		
                    if (channelLst.Count + 1 <= size)
                    {
                        p = new Point(channelLst.Count * 50 + 3, 20);
                    }
                    else
                    {
                        p = new Point(channelLst.Count % size * 50 + 3, (channelLst.Count / size) * 50 + 20);
                    }

                    newChannel.Location = p;
                    newChannel.Mark = tmp.TK;
                    groupBox_channelorder.Controls.Add(newChannel);
                    channelLst.Add(newChannel);

                }



            }
            else
            {
                //调高那个Mark设置为false的Mark
                foreach (Channel ch in channelLst)
                {
                    // Only the first chip with this TK is freed; the control stays in channelLst
                    // and in the group box.
                    if (tmp.TK == ch.Mark)
                    {
                        ch.Mark = "";
                        ch.Visible = false;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Creates one clickable label per pin around the chip image, using the first record's pin
        /// count. A label's text is the pin number, plus the TK when a record's pin text equals
        /// that number, and its Tag then holds the TK. Pins not selectable here get a disabled
        /// label. The pitch is the image height divided by the pins per side, and the remainder is
        /// split as a margin at both ends.
        /// </summary>
        private void DrawPins()
        {
            int pinnum =0 ;
            int width = 0;
            int height = 0;
            int height_b = 0;
            int height_s = 0;
            if (PinToChannelLst.Count > 0)
                pinnum = PinToChannelLst.ElementAt(0).pinnum;
            // Four sides of pinnum/4 pins each: the first quarter runs along the bottom left to
            // right, the second up the right side, the third along the top right to left, and the
            // last down the left side.
            if (pinnum > 28)
            {
                int PinlrHigh = 0;
                int PinmHigh = 0;
                int frontHigh = 0, lastMod = 0;
                // Example: 32 pins and a 157-pixel-high image give 8 pins per side, lastMod 157%8
                // = 5, PinlrHigh (157-5)/8 = 19 and label height 19*7/8 = 16.
                lastMod = pictureBox1.Size.Height % (pinnum / 4);
                PinlrHigh = (pictureBox1.Size.Height - lastMod) / (pinnum / 4); //再整除
                height = PinlrHigh * 7 / 8;
                height_s = PinlrHigh / 8;
                width = 30;
                for (int i = 0; i < pinnum; i++)
                {
                    Label txb = new Label();
                    txb.Click += new EventHandler(LB_Selected);
                    this.Controls.Add(txb);
                    labelList.Add(txb);
                    if ((i >= pinnum / 4) && (i < pinnum * 2 / 4))
                    {
                        // The loop writes the bare number for each non-matching record and stops
                        // at the first match, so the final text carries the TK only when a record
                        // for this pin exists.
                        foreach (PINToTKChannel item in PinToChannelLst)
                        {
                            if(item.pin == (i+1).ToString())
                            {
                                txb.Text = (i + 1).ToString() + " "+item.TK;
                                txb.Tag = item.TK;
                                if(item.bIsCanSelected)
                                { }
                                else
                                {
                                    txb.Enabled = false;
                                }
                                break;
                            }
                            else
                                txb.Text = (i + 1).ToString();
                        }
                        
                        SizeF textSize = txb.CreateGraphics().MeasureString(txb.Text, txb.Font);
                        // The right side counts upward: the first pin of the side sits one pitch
                        // above the bottom margin, and each later pin one pitch higher.
                        txb.Location = new Point(pictureBox1.Location.X + pictureBox1.Size.Width, pictureBox1.Location.Y + pictureBox1.Height - PinlrHigh - (lastMod / 2) - (i % (pinnum / 4)) * PinlrHigh);
                        txb.Size = new Size((int)textSize.Width + 5, height);
                    }
                    else if ((i < pinnum / 4))
                    {
                        foreach (PINToTKChannel item in PinToChannelLst)
                        {
                            if (item.pin == (i + 1).ToString())
                            {
                                txb.Text = (i + 1).ToString()+"\n"+item.TK;
                                txb.Tag = item.TK;
                                if (item.bIsCanSelected)
                                { }
                                else
                                {
                                    txb.Enabled = false;
                                }
                                break;
                            }
                            else
                                txb.Text = (i + 1).ToString();
                        }
                        SizeF textSize = txb.CreateGraphics().MeasureString(txb.Text, txb.Font);
                        // The bottom side runs left to right just below the image, using the
                        // vertical pitch as a horizontal step, which matches the sides only for a
                        // square image.
                        txb.Location = new Point(pictureBox1.Location.X + (lastMod / 2) + (i % (pinnum / 4)) * PinlrHigh, pictureBox1.Location.Y + pictureBox1.Height);
                        txb.Size = new Size((int)textSize.Width + 1, (int)textSize.Height);
                    }
                    else if ((i >= pinnum * 2 / 4) && (i < pinnum * 3 / 4))  //搞定23的
                    {
                        foreach (PINToTKChannel item in PinToChannelLst)
                        {
                            if (item.pin == (i + 1).ToString())
                            {
                                txb.Text = item.TK +"\n" + (i + 1).ToString();
                                txb.Tag = item.TK;
                                if (item.bIsCanSelected)
                                { }
                                else
                                {
                                    txb.Enabled = false;
                                }
                                break;
                            }
                            else
                                txb.Text = (i + 1).ToString();
                        }
                        
                        SizeF textSize = txb.CreateGraphics().MeasureString(txb.Text, txb.Font);
                        // The top side runs right to left, one measured text height above the
                        // image.
                        txb.Location = new Point(pictureBox1.Location.X + pictureBox1.Size.Width - PinlrHigh - (lastMod / 2) - (i % (pinnum / 4)) * PinlrHigh, pictureBox1.Location.Y - (int)textSize.Height);
                        txb.Size = new Size((int)textSize.Width + 2, (int)textSize.Height);

                    }
                    else   //34里面的
                    {
                        foreach (PINToTKChannel item in PinToChannelLst)
                        {
                            if (item.pin == (i + 1).ToString())
                            {
                                txb.Text = item.TK +" "+ (i + 1).ToString();
                                txb.Tag = item.TK;
                                if (item.bIsCanSelected)
                                { }
                                else
                                {
                                    txb.Enabled = false;
                                }
                                break;
                            }
                            else
                                txb.Text = (i + 1).ToString();
                        }
                       
                        SizeF textSize = txb.CreateGraphics().MeasureString(txb.Text, txb.Font);
                        // The left side runs top to bottom, and subtracting the measured text
                        // width right-aligns each label against the image.
                        txb.Location = new Point(pictureBox1.Location.X - (int)textSize.Width - 5, pictureBox1.Location.Y + (lastMod / 2) + (i % (pinnum / 4)) * PinlrHigh);

                        txb.Size = new Size((int)textSize.Width + 5, height);

                    }


                }
            }
            else
            {
                // Two sides of pinnum/2 pins: the first half runs down the left side and the
                // second half up the right side. Example: 16 pins on a 157-pixel image give
                // lastMod 157%8 = 5, PinlrHigh 19 and label height 16. Pin 1 then sits 2 pixels
                // below the image top, and each next left pin 19 pixels lower.
                int PinlrHigh = 0;
                int PinmHigh = 0;
                int frontHigh = 0, lastMod = 0;
                lastMod = pictureBox1.Size.Height % (pinnum / 2);
                PinlrHigh = (pictureBox1.Size.Height - lastMod) / (pinnum / 2); //再整除
                height = PinlrHigh * 7 / 8;
                height_s = PinlrHigh / 8;
                width = 30;
                for (int i = 0; i < pinnum; i++)
                {
                    Label txb = new Label();
                    txb.Click += new EventHandler(LB_Selected);
                    this.Controls.Add(txb);
                    labelList.Add(txb);
                    if (i >= pinnum / 2)
                    {
                        foreach (PINToTKChannel item in PinToChannelLst)
                        {
                            if (item.pin == (i + 1).ToString())
                            {
                                txb.Text = (i + 1).ToString() + " " + item.TK;
                                txb.Tag = item.TK;
                                if (item.bIsCanSelected)
                                { }
                                else
                                {
                                    txb.Enabled = false;
                                }
                                break;
                            }
                            else
                                txb.Text = (i + 1).ToString();
                        }

                        SizeF textSize = txb.CreateGraphics().MeasureString(txb.Text, txb.Font);
                        // The right side counts upward from the bottom margin, so the last pin
                        // ends near the top, opposite pin 1.
                        txb.Location = new Point(pictureBox1.Location.X + pictureBox1.Size.Width, pictureBox1.Location.Y + pictureBox1.Height - (lastMod / 2) - (height) - (i % (pinnum / 2)) * PinlrHigh);
                        txb.Size = new Size((int)textSize.Width + 5, height);
                    }
                    else if ((i < pinnum / 2))
                    {
                        foreach (PINToTKChannel item in PinToChannelLst)
                        {
                            if (item.pin == (i + 1).ToString())
                            {
                                txb.Text =  item.TK + " " + (i + 1).ToString();
                                txb.Tag = item.TK;
                                if (item.bIsCanSelected)
                                { }
                                else
                                {
                                    txb.Enabled = false;
                                }
                                break;
                            }
                            else
                                txb.Text = (i + 1).ToString();
                        }

                        SizeF textSize = txb.CreateGraphics().MeasureString(txb.Text, txb.Font);
                        txb.Location = new Point(pictureBox1.Location.X - (int)textSize.Width - 5, pictureBox1.Location.Y + (lastMod / 2) + i * PinlrHigh);
                        txb.Size = new Size((int)textSize.Width + 5, height);

                    }
                }
            }

        }      

        /// <summary>
        /// The button's text holds the state: the localised start text means idle. Starting flips
        /// the text, sets the run flag, locks the scale box, reset button and pin labels, and then
        /// starts the worker. Stopping clears the flag, unlocks the controls and waits for the
        /// worker before clearing the progress display.
        /// </summary>
        private void button_StartOrStop_Click(object sender, EventArgs e)
        {
            int iCount = 0;
            if (button_StartOrStop.Text == PublicClass.GetLanguageInfor("wave_btn_startstop1"))
            {
                
                {
                    int scaleValue;
                    // The scale of the active view is checked here, and it must be a positive integer.
                    if (!int.TryParse(testType == 0 ? textBox_scale.Text : tb_scale_wheel.Text, out scaleValue) || scaleValue <= 0)
                    {
                        MessageBox.Show(PublicClass.GetLanguageInfor("Slider_Scale")+"Error!");
                        sliderstatusThreadIsRun = false;
                        return;
                    }
                }

                if (PinToChannelLst.Count > 0)
                {
                    foreach (PINToTKChannel item in PinToChannelLst)
                    {
                        if (item.bSelected)
                        {
                            iCount++;
                        }
                    }
                }

                // At least one pin must be selected in this form, not just selectable.
                if (iCount <= 0)
                {
                    MessageBox.Show(PublicClass.GetLanguageInfor("Slider_Order"));
                    sliderstatusThreadIsRun = false;
                    return;
                }

                button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop2");
                sliderstatusThreadIsRun = true;
                // After a completed test flow the worker is ScaleStatusRunningTest; otherwise it
                // is ScaleStatusRunning.
                if (bTested)
                {
                    //已经执行过测试流程， 直接获取通道信息
                    sliderstatusThread = new Thread(new ThreadStart(ScaleStatusRunningTest));
                }
                else
                {
                    sliderstatusThread = new Thread(new ThreadStart(ScaleStatusRunning));
                }
                
                if (testType == 0)
                {
                    textBox_scale.Enabled = false;
                }
                else if (1 == testType)
                {
                    tb_scale_wheel.Enabled = false;
                }
                
                button_reset.Enabled = false;
                OperateLabelControl(false);
                sliderstatusThread.Start();
            }
            else
            {
                button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");
                sliderstatusThreadIsRun = false;
                if (testType == 0)
                {
                    textBox_scale.Enabled = true;
                }
                else if (1 == testType)
                {
                    tb_scale_wheel.Enabled = true;
                }
                button_reset.Enabled = true;
                OperateLabelControl(true);
                // Waits up to about one second, in 20 ms sleeps, on the UI thread; the loop ends
                // early once the worker has returned.
                DateTime start = DateTime.Now;
                TimeSpan ts = DateTime.Now - start;
                while (sliderstatusThread.IsAlive && ts.TotalSeconds <= 1)
                {
                    ts = DateTime.Now - start;
                    Thread.Sleep(20);
                }
                label_progress.Text = "";
                progressBar1.Value = 0;
            }
        }
        /// <summary>
        /// 滑条或滑轮测试
        /// 滑条有刻度值
        /// 滑轮有逆时针顺时针
        /// 显示仪表状态
        /// </summary>
        private void ScaleStatusRunning()
        {
            // Every exit path in this method restores the idle UI the same way: start text on the
            // button, reset button and active scale box enabled, pin labels re-enabled and the run
            // flag cleared.
            if (sliderstatusThreadIsRun == false)
            {
                button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");
                sliderstatusThreadIsRun = false;
                button_reset.Enabled = true;
                if (testType == 0)
                {
                    textBox_scale.Enabled = true;
                }
                else if (1 == testType)
                {
                    tb_scale_wheel.Enabled = true;
                }
                OperateLabelControl(true);
                return;
            }
            byte[] ack = new byte[6];
            bool retval = true;
            int errortype = -1;
            string errstr = "";
            DateTime start = DateTime.Now;
            TimeSpan ts;
            string strscale = "";
            if (testType == 0)
                strscale = textBox_scale.Text;
            else
                strscale = tb_scale_wheel.Text;
            if (String.IsNullOrEmpty(strscale))
            {

                MessageBox.Show("Scale value is empty!");
                return;
            }

            int chnlCount_value = 0;
            int lastWheelValue = 0;
            int Write_Pos = 0;
            int Read_Pos = 0;
            int Read_Sli_Pos = 0;
            int Array_Progress = 0;
            int Step = 0;
            int n = 0;
            int Num_Touch_Chn_A2 = 0;
            bool bFirstFlag = true;
            if (PinToChannelLst.Count > 0)
            {
                foreach (PINToTKChannel item in PinToChannelLst)
                {
                    if (item.bSelected)
                    {
                        Num_Touch_Chn_A2++;
                    }
                }

                // Integer division: a scale of 100 with 3 selected pins gives Step 33. The value
                // is computed again further down from the visible chips.
                if (testType == 0)
                    Step = Convert.ToInt32(strscale) / Num_Touch_Chn_A2;


            }

            // A test also needs the per-channel result rows; without them it stops here.
            if (Num_Touch_Chn_A2 <= 0 || lstChannelTestResult == null || lstChannelTestResult.Count == 0)
            {
                MessageBox.Show(PublicClass.GetLanguageInfor("Slider_Order"));
                button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");
                sliderstatusThreadIsRun = false;
                button_reset.Enabled = true;
                if (testType == 0)
                {
                    textBox_scale.Enabled = true;
                }
                else if (1 == testType)
                {
                    tb_scale_wheel.Enabled = true;
                }
                OperateLabelControl(true);
                return;

            }
            //电容值 * 10% * 电容调整方向(-1/1)
            byte[] bytes = new byte[lstChannelTestResult[0].Length * 2];
            // Packs one 16-bit word per channel, high byte first on a little-endian host: the row
            // 4 value times 10% times the row 10 factor. A value of 250 with factor 1 gives 25,
            // sent as 0x00 0x19.
            for (int i = 0; i < lstChannelTestResult[0].Length; i++)
            {
                string strs = "";
                double d = Convert.ToDouble(lstChannelTestResult[4][i]) * 10.0 / 100.0;
                double d1 = Convert.ToDouble(lstChannelTestResult[10][i]);  //调高电容写1//调低电容写-1

                // The cast drops the fraction, so 25.7 becomes 25.
                ushort tmp = (ushort)(d * d1);
                byte[] word = BitConverter.GetBytes(tmp);
                bytes[2 * i] = word[1];
                bytes[2 * i + 1] = word[0];
            }
           
            //获取通道信息
            chnlCount_value = 0;
            byte[] datatmp = new byte[30];
            byte[] datatmp2 = null;
            Array_Progress = 0;
            int ncount = 0;
            // At most 14 channels, which is 28 bytes, go into one set command.
            int PindatasizeMax = 14;           //每次设置的大小
            // The sequence is start, one or more set commands, then stop, and each step runs only
            // if the previous one returned true.
            if (lstChannelTestResult[0].Length <= PindatasizeMax)
            {
                retval = PublicClass.cmd_touch_keystatus_start(testType,out errortype, out errstr);
                if (retval)
                {
                    retval = PublicClass.cmd_touch_keystatus_set(testType,bytes, (byte)lstChannelTestResult[0].Length, out ack, out errortype, out errstr);
                    if (retval)
                    {
                        retval = PublicClass.cmd_touch_keystatus_stop(testType,out errortype, out errstr);
                    }
                }
            }
            else
            {
                // Rounds the chunk count up, so 20 channels give 2 chunks.
                if (lstChannelTestResult[0].Length % PindatasizeMax == 0)
                    ncount = lstChannelTestResult[0].Length / PindatasizeMax;
                else
                    ncount = lstChannelTestResult[0].Length / PindatasizeMax + 1;
                retval = PublicClass.cmd_touch_keystatus_start(testType,out errortype, out errstr);
                if (retval)
                {
                    for (int i = 0; i < ncount; i++)
                    {
                        // Example with 20 channels (40 bytes): the first pass sends 28 bytes for
                        // 14 channels and moves Array_Progress to 28. The second pass finds 12
                        // bytes left, under 28, and sends them with a channel count of 20 - 28/2 =
                        // 6.
                        if (lstChannelTestResult[0].Length * 2 - Array_Progress < PindatasizeMax * 2)
                        {
                            datatmp2 = new byte[lstChannelTestResult[0].Length * 2 - Array_Progress];
                            Array.Copy(bytes, Array_Progress, datatmp, 0, lstChannelTestResult[0].Length * 2 - Array_Progress);
                            retval = PublicClass.cmd_touch_keystatus_set(testType, datatmp, (byte)(lstChannelTestResult[0].Length - Array_Progress / 2), out ack, out errortype, out errstr);
                        }
                        else
                        {
                            Array.Copy(bytes, Array_Progress, datatmp, 0, PindatasizeMax * 2);
                            retval = PublicClass.cmd_touch_keystatus_set(testType,datatmp, (byte)PindatasizeMax, out ack, out errortype, out errstr);
                            Array_Progress = Array_Progress + PindatasizeMax * 2;
                        }
                    }
                    if (retval)
                        retval = PublicClass.cmd_touch_keystatus_stop(testType, out errortype, out errstr);
                }
                
            }

            // A failed step shows the text for the device error code and returns the UI to idle.
            if (retval == false)
            {
                MessageBox.Show(PublicClass.GetoErrorCodeInfor(errortype));
                button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");
                sliderstatusThreadIsRun = false;
                button_reset.Enabled = true;
                if (testType == 0)
                {
                    textBox_scale.Enabled = true;
                }
                else if (1 == testType)
                {
                    tb_scale_wheel.Enabled = true;
                }
                OperateLabelControl(true);
                return;
            }
            // Sized from the selected-pin count. The loop fills it from the visible chips in
            // channelLst order, which is the channel order shown to the user.
            byte[] chnArray = new byte[Num_Touch_Chn_A2];
            if(channelLst.Count > 0)
            {
                Num_Touch_Chn_A2 = 0;
                foreach(Channel item in channelLst)
                {
                    if (item.Visible)
                    {
                        string strPIN = item.Mark;
                        string[] strings = strPIN.Split('K');
                        // Splits the mark at 'K' and converts the second piece, so a mark such as
                        // "TK5" gives channel byte 5.
                        chnArray[Num_Touch_Chn_A2] = (byte)Convert.ToInt32(strings[1]);
                        Num_Touch_Chn_A2++;
                    }
                }
            }
            
            // Both branches send the channel order and the scale as one byte, so only the low 8
            // bits of the scale reach the device (300 is sent as 44).
            if (testType == 0)
            {
                Step = Convert.ToInt32(strscale) / Num_Touch_Chn_A2;               //记录每个滑块需要加的值
                progressBar1.Maximum = Convert.ToInt32(strscale);  //摸进条最大值
                // The bar is moved below by assigning Value directly; Step is only stored.
                progressBar1.Step = Step;             //每个摸键的步数
                retval = PublicClass.cmd_slider_scale_Set(testType,chnArray, (byte)Num_Touch_Chn_A2, (byte)Convert.ToInt32(strscale), out ack, out errortype, out errstr);

            }
            else
                retval = PublicClass.cmd_slider_scale_Set(testType,chnArray, (byte)Num_Touch_Chn_A2, (byte)Convert.ToInt32(strscale), out ack, out errortype, out errstr);
            // An ack of null counts as a failure just like a false return.
            if (ack == null || retval == false)
            {
                MessageBox.Show(PublicClass.GetoErrorCodeInfor(errortype));
                button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");
                sliderstatusThreadIsRun = false;
                button_reset.Enabled = true;
                if (testType == 0)
                {
                    textBox_scale.Enabled = true;
                }
                else if (1 == testType)
                {
                    tb_scale_wheel.Enabled = true;
                }
                OperateLabelControl(true);
                return;

            }
            // Polling loop. The first read is immediate; later reads wait until the Milliseconds
            // part of the elapsed time reaches 50, sleeping 10 ms between checks. The loop ends
            // when the run flag is cleared or a read fails.
            while (true)
            {
                // The stop button has already restored most controls; the worker repeats this from
                // its own side.
                if (sliderstatusThreadIsRun == false)
                {
                    button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");
                    OperateLabelControl(true);
                    button_reset.Enabled = true;
                    if (testType == 0)
                    {
                        textBox_scale.Enabled = true;
                    }
                    else if (1 == testType)
                    {
                        tb_scale_wheel.Enabled = true;
                    }
                    return;
                }
                if (bFirstFlag)
                {
                    retval = PublicClass.cmd_slider_keystatus_read(testType,out ack, out errortype, out errstr);
                    bFirstFlag = false;
                }
                else
                {
                    ts = DateTime.Now - start;
                    if (ts.Milliseconds >= 50)
                    {
                        retval = PublicClass.cmd_slider_keystatus_read(testType,out ack, out errortype, out errstr);
                        start = DateTime.Now;
                        Thread.Sleep(10);
                    }
                    else
                    {
                        Thread.Sleep(10);
                        continue;
                    }
                }

                if (retval == true && ack != null)
                {
                    int chX=0;
                    int power=0;
                    int progress =0;
                    // Slider reply: byte 4 is the current position and byte 5 the total, shown as
                    // "position/total". The display changes only when the position differs from
                    // the last one seen.
                    if (testType == 0)
                    {
                         chX = ack[4];
                         power = ack[5];
                         progress = ack[6];
                        if (chnlCount_value != chX)
                        {
                            // Runs the label and bar update on the UI thread. A position above the
                            // total is reported in a message and not put on the bar.
                            this.Invoke((MethodInvoker)delegate
                            {
                            label_progress.Text = chX.ToString() + "/" + power.ToString();  //顺序-总数
                            if (chX <= power)
                            {
                                progressBar1.Value = chX;
                            }
                            else//出现异常
                            {
                                MessageBox.Show(PublicClass.GetLanguageInfor("AbnormalData")+chX.ToString() + PublicClass.GetLanguageInfor("Gross")+power.ToString()+"】");
                            }
                            });
                            Application.DoEvents();
                            chnlCount_value = chX;
                        }
                    }
                    else
                    {
                        // Wheel reply: byte 4 is the position. When it changes, the picture box is
                        // cleared to gray and redrawn with a 2-degree red wedge at angle
                        // position*360/scale, the number at the centre and a black circle outline.
                        chX = ack[4];
                        if (lastWheelValue != chX)
                        {
                            if (bWheelDirection)
                            {
                                pictureBox2.Text = chX + "";
                                Graphics g = pictureBox2.CreateGraphics();
                                g.SmoothingMode = SmoothingMode.AntiAlias;//使绘图质量最高，即消除锯齿

                                SolidBrush mysolidbrush = new SolidBrush(Color.Red);
                                Pen mypen = new Pen(mysolidbrush, 2);
                                g.Clear(Color.Gray);

                                // Example: scale 36 and position 9 give 90 degrees. GDI+ measures
                                // angles clockwise from the positive x-axis, so -90 puts the wedge
                                // at the top, and it moves anticlockwise as the position grows.
                                int arc = chX * 360 / Convert.ToInt32(strscale);

                                Font font = new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                                g.FillPie(mysolidbrush, pictureBox2.ClientRectangle, -1 * arc, 2);
                                mysolidbrush = new SolidBrush(Color.Blue);
                                g.DrawString(chX + "", font, mysolidbrush, pictureBox2.ClientRectangle.X + pictureBox2.ClientRectangle.Width / 2, pictureBox2.ClientRectangle.Y + pictureBox2.ClientRectangle.Height / 2);

                                mysolidbrush = new SolidBrush(Color.Black);
                                mypen = new Pen(mysolidbrush, 2);
                                g.DrawEllipse(mypen, pictureBox2.ClientRectangle);
                            }
                            else
                            {
                                pictureBox2.Text = chX + "";
                                Graphics g = pictureBox2.CreateGraphics();
                                g.SmoothingMode = SmoothingMode.AntiAlias;//使绘图质量最高，即消除锯齿

                                SolidBrush mysolidbrush = new SolidBrush(Color.Red);
                                Pen mypen = new Pen(mysolidbrush, 2);
                                g.Clear(Color.Gray);

                                int arc = chX * 360 / Convert.ToInt32(strscale);

                                Font font = new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                                // A positive angle runs clockwise: with 90 the wedge sits at the
                                // bottom.
                                g.FillPie(mysolidbrush, pictureBox2.ClientRectangle, arc, 2);
                                mysolidbrush = new SolidBrush(Color.Blue);
                                g.DrawString(chX + "", font, mysolidbrush, pictureBox2.ClientRectangle.X + pictureBox2.ClientRectangle.Width / 2, pictureBox2.ClientRectangle.Y + pictureBox2.ClientRectangle.Height / 2);

                                mysolidbrush = new SolidBrush(Color.Black);
                                mypen = new Pen(mysolidbrush, 2);
                                g.DrawEllipse(mypen, pictureBox2.ClientRectangle);

                            }

                            Application.DoEvents();
                            lastWheelValue = chX;
                        }
                    }
                }
                else
                {
                    // A failed or empty read ends the test with the pin-order message.
                    MessageBox.Show(PublicClass.GetLanguageInfor("Slider_Order"));
                    button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");
                    sliderstatusThreadIsRun = false;
                    button_reset.Enabled = true;
                    if (testType == 0)
                    {
                        textBox_scale.Enabled = true;
                    }
                    else if (1 == testType)
                    {
                        tb_scale_wheel.Enabled = true;
                    }
                    OperateLabelControl(true);
                    return;
                }
                Thread.Sleep(10);
            }
            
        }
    
        /// <summary>
        /// Clears the run flag so a worker that is still polling returns on its next pass.
        /// </summary>
        private void SliderTestForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            sliderstatusThreadIsRun = false;
        }

        /// <summary>
        /// Locking disables every pin label. Unlocking enables only labels whose Tag equals the TK
        /// of a selectable pin, so labels disabled by DrawPins stay disabled.
        /// </summary>
        void OperateLabelControl(bool bEnable)
        {
            if (labelList.Count > 0)
            {
                foreach (Label lb in labelList)
                {
                    if (bEnable)
                    {
                        foreach (PINToTKChannel item in PinToChannelLst)
                        {
                            if (item.bIsCanSelected)
                            {
                                if (lb.Tag != null &&  lb.Tag.Equals(item.TK))
                                {

                                    lb.Enabled = true;
                                    break;
                                }
                            }
                        }
                       
                    }
                    else
                    {
                        lb.Enabled = false;
                    }
                }
            }

        }
        /// <summary>
        /// false means clockwise; set by Direction_Selected and read by ScaleStatusRunning.
        /// </summary>
        private bool bWheelDirection = false;
        private Graphics g = null;
        /// <summary>
        /// Clears every selection: selected pins lose their green label and bSelected, and every
        /// chip is removed from the group box and from channelLst, so the next picks start again at
        /// the first grid slot. The start button's enabled state is left as it is.
        /// </summary>
        private void button_reset_Click(object sender, EventArgs e)
        {
            for (int i = 0; i<PinToChannelLst.Count; i++)
            {
                if (PinToChannelLst.ElementAt(i).bSelected)
                {
                    foreach (Label lb in labelList)
                    {
                        // DrawPins set each Tag from the record's TK, so for a drawn pin the Tag
                        // and TK are the same string object and this reference comparison finds
                        // its label.
                        if (lb.Tag == PinToChannelLst.ElementAt(i).TK)
                        {
                            lb.BackColor = Color.Transparent;
                            PinToChannelLst.ElementAt(i).bSelected = false;
                        }

                    }

                }
            }

            if (channelLst != null && channelLst.Count > 0)
            {
                foreach (Channel c in channelLst)
                {
                    groupBox_channelorder.Controls.Remove(c);
                }
                channelLst.Clear();
            }



            // Resets the form-level counter; the start handler counts selections in its own local
            // variable.
            iCount = 0;

        }
        int iCount = 0;
        int lastcount = 0;

        /// <summary>
        /// Refuses to close while a test is running; the user has to stop it first.
        /// </summary>
        private void SliderTestForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sliderstatusThreadIsRun)
            {
                e.Cancel = true;
                MessageBox.Show(PublicClass.GetLanguageInfor("CloseWnd_Error"));
            }
        }

        /// <summary>
        /// Shows the pin description tooltip, passing the form's screen position as the offset
        /// inside the form.
        /// </summary>
        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            pinTips.Show(PublicClass.GetLanguageInfor("TK_Pin_Description"), this, this.Location.X, this.Location.Y);//显示提示。
        }

        /// <summary>
        /// Hides the tooltip shown by the hover handler.
        /// </summary>
        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pinTips.Hide(this);//隐藏当前控件的tootip。
        }
    }
}
