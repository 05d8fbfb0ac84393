/*
 * Implements a Windows Forms dialog for testing a touch slider or wheel. The user clicks pin
 * labels drawn around a chip image to pick channels, a worker thread sends the resulting channel
 * order and scale to the device through PublicClass commands, and the thread then shows the polled
 * position. The constructor copies the main form's pin list, Load picks the slider view (testType
 * 0) or the wheel view and calls DrawPins, and each label click adds or hides a Channel box in
 * channelLst, whose visible boxes give the channel order. The start button starts
 * ScaleStatusRunning or ScaleStatusRunningTest, depending on bTested. The stop button, form
 * closing and the worker itself all share the sliderstatusThreadIsRun flag, and the form refuses
 * to close while it is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using WaveForm;
namespace SELMEDOR
{
    public partial class SliderTestForm : Form
    {
        private const int numberOfKey = 8;
        /// <summary>
        /// Channel boxes, in the order they were first created. AddOrDelChannel hides boxes instead
        /// of removing them, so a box keeps its slot. Both workers send the channel order from the
        /// visible boxes, taken in list order.
        /// </summary>
        List<WaveForm.Channel> channelLst = new List<WaveForm.Channel>();
        /// <summary>
        /// Set only when the main form's pin list is non-empty. LB_Selected ignores every click
        /// while this is null.
        /// </summary>
        private JaldaNo g_mainfrm = null;
        /// <summary>
        /// Every pin label that DrawPins creates. OperateLabelControl uses this list to enable or
        /// disable the labels, and button_reset_Click uses it to clear their highlight.
        /// </summary>
        private List<System.Windows.Forms.Label> labelList = new List<Label>();
        /// <summary>
        /// The worker started by the start button, running either ScaleStatusRunning or
        /// ScaleStatusRunningTest. The stop path aborts it and then joins it.
        /// </summary>
        private Thread sliderstatusThread = null;
        private Thread wheelstatusThread = null;
       
        /// <summary>
        /// Run flag shared between the UI thread and the worker. Start sets it. The stop button,
        /// FormClosed and every exit path of the worker clear it. The worker loop polls it, and
        /// FormClosing refuses to close while it is true.
        /// </summary>
        private bool sliderstatusThreadIsRun = false;
        private bool wheelstatusThreadIsRun = false;
        /// <summary>
        /// Local copy of one entry from the main form's pin list. bIsCanSelected records whether
        /// the pin was selected in the main form. bSelected is the selection made in this dialog.
        /// </summary>
        public class PINToTKChannel
        {
            public string TK;
            public string pin;
            public int pinnum;
            public string ICname;
            public bool bSelected;
            public string curChannel;
            public bool bIsCanSelected;
        }
        /// <summary>
        /// The pinnum of the first entry is treated as the chip's total pin count by both Load and
        /// DrawPins.
        /// </summary>
        public List<PINToTKChannel> PinToChannelLst = new List<PINToTKChannel>();
        /// <summary>
        /// Chooses the worker: true runs ScaleStatusRunningTest, false runs ScaleStatusRunning.
        /// </summary>
        bool bTested = false;
        /// <summary>
        /// Rows of per-key values indexed by key. ScaleStatusRunning uses the length of row 0 as
        /// the key count and reads rows 4 and 10 to build the key threshold bytes.
        /// </summary>
        List<object[]> lstChannelTestResult = null;
        ToolTip pinTips = new ToolTip();
        /// <summary>
        /// 0 selects the slider view and slider handling. Any other value shows the wheel view, and
        /// the enable and disable branches test for 1 explicitly.
        /// </summary>
        public int testType = -1;
        /// <summary>
        /// Graphics for pictureBox2, created again on each wheel redraw.
        /// </summary>
        Graphics g = null;
        private CheckBox[] CHS = null;
        /// <summary>
        /// false means clockwise and true means anticlockwise. Direction_Selected sets it, and the
        /// wheel drawing reads it to choose the sign of the marker angle.
        /// </summary>
        private bool bWheelDirection = false;
        private int iCount = 0;
        private int lastcount = 0;
        public SliderTestForm(JaldaNo mainfrm,List<object[]> lstResult,bool bTest,int type)
        {
            this.InitializeComponent();
            bTested = bTest;
            testType = type;
            this.lstChannelTestResult = lstResult;
           
            if (labelList.Count > 0)
            {
                labelList.Clear();
            }
            // When the main form's list is empty, g_mainfrm stays null and PinToChannelLst stays
            // empty. Load then returns early and label clicks do nothing.
            if (mainfrm.pinToChannelLst.Count > 0)
            {
                this.g_mainfrm = mainfrm;
                if (this.PinToChannelLst.Count > 0) this.PinToChannelLst.Clear();
                for (int i = 0; i < mainfrm.pinToChannelLst.Count;i++ )
                {
                    PINToTKChannel tmp = new PINToTKChannel();
                    tmp.pinnum = mainfrm.pinToChannelLst.ElementAt<JaldaNo.PINToTKChannel>(i).pinnum;
                    tmp.pin = mainfrm.pinToChannelLst.ElementAt<JaldaNo.PINToTKChannel>(i).pin;
                    tmp.ICname = mainfrm.pinToChannelLst.ElementAt<JaldaNo.PINToTKChannel>(i).ICname;
                    tmp.TK = mainfrm.pinToChannelLst.ElementAt<JaldaNo.PINToTKChannel>(i).TK;
                    tmp.bSelected = mainfrm.pinToChannelLst.ElementAt<JaldaNo.PINToTKChannel>(i).bSelected;
                    // A pin chosen in the main form becomes selectable here but starts unselected,
                    // so the channel order is rebuilt from nothing. DrawPins disables the labels
                    // of pins that were not chosen.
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
            if (channelLst.Count > 0) channelLst.Clear();
        }

        private void SliderTestForm_Load(object sender, EventArgs e)
        {
            int pinMaxNum = 0;
            // The first entry's pinnum is taken as the package pin count. With no entries the rest
            // of Load is skipped: no pins are drawn and timer1 is not started.
            if (PinToChannelLst.Count > 0)
                pinMaxNum = PinToChannelLst.ElementAt<PINToTKChannel>(0).pinnum;
            else
                return;
            // Uses the same 28-pin threshold as DrawPins, which places labels on two sides up to
            // 28 pins and on four sides above that. Image.FromFile loads the picture from the
            // resource folder under the startup path and throws if the file is missing.
            if (pinMaxNum <= 28)
            {
                pictureBox1.Image = System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "resource", "IC1-1.png"));
                // The picture box is resized to the image before anything else, because label3's
                // position and every pin label position are computed from pictureBox1.Size.
                pictureBox1.Size = pictureBox1.Image.Size;
                // Puts the IC name label inside the image at a fixed fraction of its size: one
                // third across and three fifths down here.
                label3.Location = new Point(this.pictureBox1.Location.X + this.pictureBox1.Size.Width / 3, this.pictureBox1.Location.Y + this.pictureBox1.Size.Height * 3 / 5);
            }
            else
            {
                pictureBox1.Image =System.Drawing.Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "resource", "IC5.png"));
                pictureBox1.Size = pictureBox1.Image.Size;
                label3.Location = new Point(this.pictureBox1.Location.X + this.pictureBox1.Size.Width * 3 / 7, this.pictureBox1.Location.Y + this.pictureBox1.Size.Height * 4 / 7);
            }
            label3.Text = PinToChannelLst.ElementAt<PINToTKChannel>(0).ICname;
            label3.TextAlign = ContentAlignment.MiddleCenter;
            label3.BackColor = Color.Transparent;
            label1.Text = PublicClass.GetLanguageInfor("TK_Pin_Description");
            // label1 stays hidden; the same localized text appears as a tooltip while the mouse
            // hovers over the chip image.
            label1.Visible = false;
            // Slider view: shows the scale box and progress bar and hides the wheel group, its
            // scale box and its drawing surface.
            if(0==testType)
            {
                this.groupBox_channelorder.Text = PublicClass.GetLanguageInfor("par_lab_Selchannel");
                this.label_Scale.Text = PublicClass.GetLanguageInfor("Slider_Scale");
                this.groupBox2.Text = PublicClass.GetLanguageInfor("Slider_Scale_Set");
                this.groupBox_sliderstatus.Text = PublicClass.GetLanguageInfor("Slider_Status");
                this.Text = PublicClass.GetLanguageInfor("Slider_Test");
                label_progress.Text ="";
                button_reset.Text = PublicClass.GetLanguageInfor("Slider_Reset");
                button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");

                pictureBox2.Visible = false;
                label_orderset.Visible = false;
                groupBox_wheel.Visible = false;
                tb_scale_wheel.Visible = false;
            }
            else
            {
                // Wheel view: shows the wheel group with its own scale box and hides the slider
                // scale group and the progress display.
                label_orderset.Visible = true;
                label_Scale.Visible = true;
                groupBox2.Visible = false;
                groupBox_sliderstatus.Visible = false;
                progressBar1.Visible = false;
                label_progress.Visible = false;
                this.groupBox_channelorder.Text = PublicClass.GetLanguageInfor("par_lab_Selchannel");
                this.groupBox_wheel.Text = PublicClass.GetLanguageInfor("Wheel_Status");
                this.Text = PublicClass.GetLanguageInfor("Button_Wheel_Test");
                button_reset.Text = PublicClass.GetLanguageInfor("Slider_Reset");
                button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");
            }
           
            // DrawPins must run after the image size is set, because every label position is
            // derived from pictureBox1's location and size.
            DrawPins();
            DrawPie();
            timer1.Start();
        }
        private void DrawPie()
        {
            // Only sets the wheel scale caption; the wheel itself is drawn by the worker.
            label_orderset.Text = PublicClass.GetLanguageInfor("Slider_Scale");
        }
        private void Direction_Selected(object sender, EventArgs e)
        {
            // Compares the combo text with the two localized direction strings. Any other text
            // leaves bWheelDirection unchanged, and a sender that is not a ComboBox fails the cast
            // and is ignored by the empty catch.
            try
            {
                ComboBox cb = (ComboBox)sender;
                string tmp = cb.SelectedText;
                if (cb.Text == PublicClass.GetLanguageInfor("Clockwise"))
                {
                    bWheelDirection = false;

                }
                else if (cb.Text == PublicClass.GetLanguageInfor("Anticlockwise"))
                {
                    bWheelDirection = true;
                }

            }
            catch (Exception)
            {
            }
        }
        private void CB_Selected(object sender, EventArgs e)
        {
            try
            {
                bool bResult = false;
                CheckBox cb = (CheckBox)sender;
                
            }
            catch (Exception)
            {
            }
        }
        private void LB_Selected(object sender, EventArgs e)
        {
            // Toggles the pin whose TK equals the clicked label's Tag, and only the first match.
            // Labels of unmapped pins have a null Tag, so Tag.ToString() throws there and the
            // catch makes the click do nothing.
            try
            {
                if (g_mainfrm != null)
                {
                    Label lb = (Label)sender;
                    string tmpString = lb.Tag.ToString();
                       for (int j = 0; j < PinToChannelLst.Count; j++)
                        {
                            if (PinToChannelLst.ElementAt<PINToTKChannel>(j).TK == tmpString)
                            {
                                if (PinToChannelLst.ElementAt<PINToTKChannel>(j).bSelected)
                                {
                                    // Deselecting clears the highlight and hides this pin's
                                    // Channel box. The start button stays enabled, because the
                                    // start handler counts selected pins again.
                                    PinToChannelLst.ElementAt<PINToTKChannel>(j).bSelected = false;
                                    lb.BackColor = Color.Transparent;
                                    AddOrDelChannel(PinToChannelLst.ElementAt<PINToTKChannel>(j), false);
                                }
                                else
                                {
                                    // Selecting enables the start button, turns the label green
                                    // and assigns this pin to a Channel box.
                                    button_StartOrStop.Enabled = true;
                                    PinToChannelLst.ElementAt<PINToTKChannel>(j).bSelected = true;
                                    lb.BackColor = Color.Green;
                                    AddOrDelChannel(PinToChannelLst.ElementAt<PINToTKChannel>(j), true);
                                    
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
        /// On add, the pin is placed in the first hidden box (empty Mark); a new box is created
        /// only if none is free. On remove, the matching box is blanked and hidden but stays in the
        /// list. Example: select A, B, C to fill boxes 0, 1 and 2. Deselect B and box 1 is hidden.
        /// Select D and it takes box 1, so the order sent becomes A, D, C.
        /// </summary>
        private void AddOrDelChannel(PINToTKChannel tmp,bool flag)
        {
            // Eight boxes per row, laid out 50 px apart.
            int channelMaxCount = 8;
            Point p;
            bool bFind = false;
            if (flag)
            {
                foreach (WaveForm.Channel ch in channelLst)
                {
                    if (ch.Mark == "")
                    {
                        ch.Mark = tmp.TK;
                        ch.Visible = true;
                        bFind = true;
                        break;
                    }
                }
                if (!bFind)
                {
                    Channel channelTmp = new Channel();
                    channelTmp.SetColor = Color.Green;
                    // Slot n goes at x = (n % 8) * 50 + 3 and y = (n / 8) * 50 + 20. The first
                    // branch is the same formula for row 0. Example: with 10 boxes already
                    // present, the new one is at (103, 70).
                    if (channelLst.Count+1 <= channelMaxCount)
                       p = new Point((channelLst.Count) * 50 + 3, 20);
                    else
                       p = new Point((channelLst.Count % channelMaxCount) * 50 + 3, channelLst.Count / channelMaxCount * 50 + 20);
                    channelTmp.Location = p;
                    channelTmp.Mark = tmp.TK;
                    groupBox_channelorder.Controls.Add(channelTmp);
                    channelLst.Add(channelTmp);
                }
            }
            else
            {
                // Removal matches on Mark and blanks the first matching box, leaving its slot free
                // for the next add.
                foreach (Channel ch in channelLst)
                {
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
        /// 画管脚
        /// </summary>
        void DrawPins()
        {
            // Creates one clickable label per pin, numbered counter-clockwise around the chip
            // image. Each label is added to the form itself, so its coordinates are offsets from
            // pictureBox1.Location. Load calls this only with a non-empty list, so pinMaxNum is
            // the first entry's pin count.
            int pinMaxNum = 0;

            if (this.PinToChannelLst.Count > 0)
                pinMaxNum = PinToChannelLst.ElementAt<PINToTKChannel>(0).pinnum;
           
            int itmp = 0;
            int indexVal = 0;
            int labelLength = 0;
            int labelHigh = 0;
            int tmpLeft = 0;
            // Above 28 pins each side carries pinMaxNum/4 pins. The pitch hight is the image
            // height divided by that, and the remainder offset is split half at each end. Example:
            // a 160 px image with 32 pins gives 8 per side, offset 0, hight 20 and labelLength 17.
            if (pinMaxNum > 28)
            {
                int hight = 0;
                int yVal = 0;
                int offset = 0;
                offset = pictureBox1.Size.Height % (pinMaxNum / 4);
                hight = (pictureBox1.Size.Height - offset) / (pinMaxNum / 4);
                labelLength = hight * 7 / 8;
                labelHigh = hight / 8;
                tmpLeft = 30;
                for (int i = 0; i < pinMaxNum; i++)
                {
                    Label lb = new Label();
                    // Each label gets the same click handler; LB_Selected finds the pin through
                    // the label's Tag.
                    lb.Click += new EventHandler(LB_Selected);
                    this.Controls.Add(lb);
                    labelList.Add(lb);
                    // Second quarter: right edge, numbered bottom to top. y starts one pitch above
                    // the image bottom and moves up one pitch per pin; with 8 per side, pin 9 is
                    // lowest and pin 16 is highest.
                    if (i >= pinMaxNum / 4 && i < pinMaxNum * 2 / 4)
                    {
                        // Until a mapping matches, the label text is the bare pin number. A match
                        // adds the TK to the text, stores it in Tag, disables the label if the pin
                        // is not selectable, and stops the search. Unmapped pins keep a null Tag.
                        foreach (PINToTKChannel info in this.PinToChannelLst)
                        {
                            if (info.pin == (i + 1).ToString())
                            {
                                lb.Text = (i + 1).ToString() + " " + info.TK;
                                lb.Tag = info.TK;
                                if (info.bIsCanSelected)
                                {
                                }
                                else
                                {
                                    lb.Enabled = false;
                                }
                                break;
                            }
                            else
                            {
                                lb.Text = (i + 1).ToString();
                            }

                        }
                        // The measured text size sets the label width, and on the left side it
                        // also sets how far the label is pushed left of the image.
                        SizeF sizef2 = lb.CreateGraphics().MeasureString(lb.Text, lb.Font);
                        lb.Location = new Point(this.pictureBox1.Location.X + this.pictureBox1.Size.Width, this.pictureBox1.Location.Y + this.pictureBox1.Height - hight - offset / 2 - i % (pinMaxNum / 4) * hight);
                        lb.Size = new Size((int)sizef2.Width + 5, labelLength);
                    }
                    else if (i < pinMaxNum / 4)
                    {
                        // First quarter: bottom edge, left to right, with the number above the TK
                        // on two lines.
                        foreach (PINToTKChannel info in this.PinToChannelLst)
                        {
                            if (info.pin == (i + 1).ToString())
                            {
                                lb.Text = (i + 1).ToString() + "\n" + info.TK;
                                lb.Tag = info.TK;
                                if (info.bIsCanSelected)
                                {
                                }
                                else
                                {
                                    lb.Enabled = false;
                                }
                                break;
                            }
                            else
                            {
                                lb.Text = (i + 1).ToString();
                            }
                        }
                        SizeF sizef2 = lb.CreateGraphics().MeasureString(lb.Text, lb.Font);
                        // x moves right one pitch per pin from offset/2. y is the image's bottom
                        // edge, so the label hangs just below it.
                        lb.Location = new Point(this.pictureBox1.Location.X + offset / 2 + i % (pinMaxNum / 4) * hight, this.pictureBox1.Location.Y + this.pictureBox1.Height);
                        lb.Size = new Size((int)sizef2.Width + 1, (int)sizef2.Height);
                    }
                    else if (i >= pinMaxNum * 2 / 4 && i < pinMaxNum * 3 / 4)
                    {
                        // Third quarter: top edge, right to left, with the TK above the number.
                        foreach (PINToTKChannel info in this.PinToChannelLst)
                        {
                            if (info.pin == (i + 1).ToString())
                            {
                                lb.Text = info.TK + "\n" + (i + 1).ToString();
                                lb.Tag = info.TK;
                                if (info.bIsCanSelected)
                                {
                                }
                                else
                                {
                                    lb.Enabled = false;
                                }
                                break;
                            }
                            else
                            {
                                lb.Text = (i + 1).ToString();
                            }
                        }
                        SizeF sizef2 = lb.CreateGraphics().MeasureString(lb.Text, lb.Font);
                        // Subtracting the measured text height puts the label just above the
                        // image's top edge.
                        lb.Location = new Point(this.pictureBox1.Location.X + this.pictureBox1.Size.Width - hight - offset / 2 - i % (pinMaxNum / 4) * hight, this.pictureBox1.Location.Y - (int)sizef2.Height);
                        lb.Size = new Size((int)sizef2.Width+2, (int)sizef2.Height);
                    }
                    else
                    {
                        // Fourth quarter: left edge, top to bottom, with the right end of the
                        // label 5 px from the image's left edge.
                        foreach (PINToTKChannel info in this.PinToChannelLst)
                        {
                            if (info.pin == (i + 1).ToString())
                            {
                                lb.Text = info.TK + " " + (i + 1).ToString();
                                lb.Tag = info.TK;
                                if (info.bIsCanSelected)
                                {
                                }
                                else
                                {
                                    lb.Enabled = false;
                                }
                                break;
                            }
                            else
                            {
                                lb.Text = (i + 1).ToString();
                            }
                        }
                        SizeF sizef2 = lb.CreateGraphics().MeasureString(lb.Text, lb.Font);
                        lb.Location = new Point(this.pictureBox1.Location.X - (int)sizef2.Width - 5, this.pictureBox1.Location.Y + offset / 2 + i % (pinMaxNum / 4) * hight);
                        lb.Size = new Size((int)sizef2.Width + 5,labelLength);

                    }
                }
               
                
            }
            else
            {
                
                // Up to 28 pins, the pins sit in two columns of pinMaxNum/2. Example: a 160 px
                // image with 16 pins gives 8 per side, hight 20 and labelLength 17.
                int hight = 0;
                int yVal = 0;
                int offset = 0;
                offset=pictureBox1.Size.Height%(pinMaxNum / 2);
                hight = (pictureBox1.Size.Height - offset) / (pinMaxNum / 2);
                labelLength = hight * 7 / 8;
                labelHigh = hight / 8;
                tmpLeft = 30;
                 for (int i = 0; i < pinMaxNum ; i++)
                 {
                     Label lb = new Label();
                     lb.Click += new EventHandler(LB_Selected);
                     this.Controls.Add(lb);
                     labelList.Add(lb);

                     // The second half goes down the right edge, numbered from the bottom upward.
                     // The first half goes down the left edge from the top.
                     if (i >= pinMaxNum / 2)
                     {
                         foreach (PINToTKChannel info in this.PinToChannelLst)
                         {
                             if (info.pin == (i + 1).ToString())
                             {
                                 lb.Text = (i + 1).ToString() + " " + info.TK;
                                 lb.Tag = info.TK;
                                 if (info.bIsCanSelected)
                                 {
                                 }
                                 else
                                 {
                                     lb.Enabled = false;
                                 }
                                 break;
                             }
                             else
                             {
                                 lb.Text = (i + 1).ToString();
                             }

                         }
                         SizeF sizef2 = lb.CreateGraphics().MeasureString(lb.Text, lb.Font);
                         // The bottom slot's top edge is offset/2 plus labelLength above the image
                         // bottom, and each higher pin moves up one pitch.
                         lb.Location = new Point(this.pictureBox1.Location.X + this.pictureBox1.Size.Width, this.pictureBox1.Location.Y + this.pictureBox1.Height - offset / 2 - labelLength - i % (pinMaxNum / 2) * hight);
                         lb.Size = new Size((int)sizef2.Width + 5, labelLength);
                     }
                     else
                     {
                         foreach (PINToTKChannel info in this.PinToChannelLst)
                         {
                             if (info.pin == (i + 1).ToString())
                             {
                                 lb.Text = info.TK + " " + (i + 1).ToString();
                                 lb.Tag = info.TK;
                                 if (info.bIsCanSelected)
                                 {
                                 }
                                 else
                                 {
                                     lb.Enabled = false;
                                 }
                                 break;
                             }
                             else
                             {
                                 lb.Text = (i + 1).ToString();
                             }
                         }
                         SizeF sizef2 = lb.CreateGraphics().MeasureString(lb.Text, lb.Font);
                         // Here i is below pinMaxNum/2, so i * hight steps down from the top
                         // without a modulo.
                         lb.Location = new Point(this.pictureBox1.Location.X - (int)sizef2.Width - 5, this.pictureBox1.Location.Y + offset / 2 + i * hight);
                         lb.Size = new Size((int)sizef2.Width + 5,labelLength);

                     }
                 }
               
            }

        }

        private void button_StartOrStop_Click(object sender, EventArgs e)
        {
            int count = 0;
            // The button caption decides whether this click starts or stops, so the caption must
            // change in step with the run flag.
            if (this.button_StartOrStop.Text == PublicClass.GetLanguageInfor("wave_btn_startstop1"))
            {
                int scaleValue;
                // The scale of the active view, slider or wheel, must be a positive integer.
                if (!int.TryParse(0 == testType ? this.textBox_scale.Text : this.tb_scale_wheel.Text, out scaleValue) || scaleValue <= 0)
                {
                    // A bad scale shows an error and leaves the form idle without starting a
                    // thread.
                    MessageBox.Show(PublicClass.GetLanguageInfor("Slider_Scale") + "Error!");
                    sliderstatusThreadIsRun = false;
                    return;
                }
                
                // At least one pin must be selected in this dialog before a run can start.
                if (this.PinToChannelLst.Count > 0)
                {
                    foreach (PINToTKChannel tmp in this.PinToChannelLst)
                    {
                        if (tmp.bSelected)
                        {
                            count++;
                        }
                    }
                }
                if (count <= 0)
                {
                    MessageBox.Show(PublicClass.GetLanguageInfor("Slider_Order"));
                    this.sliderstatusThreadIsRun = false;
                    return;
                }
                // The caption is switched before the thread starts, so the next click takes the
                // stop path.
                this.button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop2");

                sliderstatusThreadIsRun = true;
                if (this.bTested)
                {
                    sliderstatusThread = new Thread(ScaleStatusRunningTest);
                    
                }
                else
                {
                    sliderstatusThread = new Thread(ScaleStatusRunning);
                }
                if (0 == testType)
                {
                    this.textBox_scale.Enabled = false;
                }
                else if (1 == testType)
                {
                    this.tb_scale_wheel.Enabled = false;
                }
                this.button_reset.Enabled = false;
                // Pin labels are disabled during the run so the selection, and with it channelLst,
                // cannot change while the worker reads it.
                OperateLabelControl(false);
                // Everything is set up before the thread starts; the worker reads the scale box
                // and channelLst as soon as it runs.
                sliderstatusThread.Start();
            }
            else
            {
                this.button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");

                // Clearing the flag lets the worker's loop see the stop. If the thread is still
                // alive, it is aborted and Join waits for it to end before the progress display is
                // reset.
                sliderstatusThreadIsRun = false;
                if (0 == testType)
                {
                    this.textBox_scale.Enabled = true;
                }
                else if (1 == testType)
                {
                    this.tb_scale_wheel.Enabled = true;
                }
                this.button_reset.Enabled = true;
                OperateLabelControl(true);
                if (this.sliderstatusThread.IsAlive)
                {
                    this.sliderstatusThread.Abort();
                    this.sliderstatusThread.Join();
                }
                label_progress.Text = "";
                progressBar1.Value = 0;
            }
        }
        /// <summary>
        /// This runs on its own thread. It sends key thresholds, then the channel order and scale,
        /// then polls the position until the flag is cleared or a read fails. Every early exit puts
        /// the buttons, the scale box and the pin labels back to idle. Controls are read and
        /// written only through Invoke, on the UI thread.
        /// </summary>
        private void ScaleStatusRunning()
        {
            // Normally true, because the start handler sets the flag before calling Start. If it
            // is already clear, only the idle state is restored.
            if (!sliderstatusThreadIsRun)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                this.button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");

                sliderstatusThreadIsRun = false;
                this.button_reset.Enabled = true;
                if (0 == testType)
                {
                    this.textBox_scale.Enabled = true;
                }
                else if (1 == testType)
                {
                    this.tb_scale_wheel.Enabled = true;
                }
                OperateLabelControl(true);
                }));
            }
            else
            {
                byte[] data = new byte[6];
                bool bResult = true;
                int err = -1;
                string errString = "";
                DateTime Timing = DateTime.Now;
                TimeSpan ts;
                string ScaleSet = "";
                // The scale text is read through Invoke, because the text boxes belong to the UI
                // thread.
                this.Invoke(new MethodInvoker(delegate ()
                {
                if (0 == testType)
                    ScaleSet = this.textBox_scale.Text;
                else
                    ScaleSet = this.tb_scale_wheel.Text;
                }));
                int curScale = 0;//当前值
                int endScale=0;
                int perScale = 0;//每次设定的值 等分
                int count = 0;
                int lastCount=0;
                bool bFirst = true;
                int SalvejitterIndexVal = 1;
         
                if (this.PinToChannelLst.Count > 0)
                { 
                    foreach (PINToTKChannel tmp in this.PinToChannelLst)
                    {
                        if (tmp.bSelected)
                        {
                            count++;
                        }
                    }
                    // In slider mode each selected channel gets an equal share of the scale; with
                    // a scale of 100 and 3 channels, perScale is 33.
                    if (0 == testType)
                        perScale = Convert.ToInt32(ScaleSet) / count;
                }
                // A run needs selected pins and at least one row of key results; otherwise it
                // shows a message and returns to idle.
                if (count <= 0 || lstChannelTestResult == null || lstChannelTestResult.Count == 0)
                {
                    MessageBox.Show(PublicClass.GetLanguageInfor("Slider_Order"));
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                    this.button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");

                    sliderstatusThreadIsRun = false;
                    this.button_reset.Enabled = true;
                    if (0 == testType)
                    {
                        this.textBox_scale.Enabled = true;
                    }
                    else if (1 == testType)
                    {
                        this.tb_scale_wheel.Enabled = true;
                    }
                    OperateLabelControl(true);
                    }));
                    return;
                }
                // Builds two bytes per key from row 4 times 10/100 times row 10, truncated to
                // ushort. BitConverter gives host byte order, so on a little-endian machine d[1]
                // is the high byte and each value is stored high byte first. Example: 500 and 3
                // give 50 * 3 = 150, stored as 0x00, 0x96.
                byte[] bt = new byte[lstChannelTestResult[0].Length * 2];
                for (int i = 0; i < lstChannelTestResult[0].Length; i++)
                {
                    string res = "";
                    double a = Convert.ToDouble(lstChannelTestResult[4][i]) * 10 / 100;//基准值
                    double b = Convert.ToDouble(lstChannelTestResult[10][i]);//延时值
                    ushort c =(ushort)( a * b);
                    byte[] d = BitConverter.GetBytes(c);
                    bt[2 * i] = d[1];
                    bt[2 * i + 1] = d[0];
                }
                // j is the byte offset into bt of the next block to send.
                int j = 0;
                // A reusable 30-byte buffer; one block of 14 keys fills 28 of its bytes.
                byte[] Item = new byte[30];
                byte[] str2 = null;
                int blockCount = 0;
                int part = 14;//14个按键为一次,哪怕错误了也要全部发过去
                // With 14 keys or fewer, the thresholds go out as one start, set, stop sequence,
                // and each step runs only if the previous one succeeded.
                if (lstChannelTestResult[0].Length <= part)
                {
                    bResult = PublicClass.cmd_touch_keystatus_start(this.testType, out err, out errString);
                    if (bResult)
                    {
                        bResult = PublicClass.cmd_touch_keystatus_set(this.testType, bt, (byte)(lstChannelTestResult[0].Length), out data, out err, out errString);
                        if (bResult)
                        {
                            bResult = PublicClass.cmd_touch_keystatus_stop(this.testType, out err, out errString);
                        }
                    }
                }
                else
                {
                    // blockCount is the number of keys divided by 14, rounded up. Example: 30 keys
                    // give 3 blocks of 14, 14 and 2 keys.
                    if (lstChannelTestResult[0].Length % part == 0)
                        blockCount = lstChannelTestResult[0].Length / part;
                    else
                        blockCount = lstChannelTestResult[0].Length / part + 1;
                    bResult = PublicClass.cmd_touch_keystatus_start(this.testType, out err, out errString);

                    if (bResult)
                    {
                        for (int i = 0; i < blockCount; i++)
                        {
                            // The last, partial block copies the remaining keys*2 - j bytes and
                            // reports keys - j/2 keys. With 30 keys and j = 56, that is 4 bytes
                            // and a count of 2.
                            if (lstChannelTestResult[0].Length * 2 - j < part * 2)//2特别声明为一个数据长度
                            {
                                str2 = new byte[lstChannelTestResult[0].Length * 2 - j];
                                Array.Copy(bt, j, Item, 0, lstChannelTestResult[0].Length * 2 - j);
                                bResult = PublicClass.cmd_touch_keystatus_set(this.testType, Item, (byte)(lstChannelTestResult[0].Length - j / 2), out data, out err, out errString);
                            }
                            else
                            {
                                // A full block sends 28 bytes with a count of 14 and advances j by
                                // 28.
                                Array.Copy(bt, j, Item, 0, part * 2);
                                bResult = PublicClass.cmd_touch_keystatus_set(this.testType, Item, (byte)part, out data, out err, out errString);
                                j = j + part * 2;
                            }
                        }

                        if (bResult)
                            bResult = PublicClass.cmd_touch_keystatus_stop(this.testType, out err, out errString);
                    }
                }
                // A failure anywhere in the threshold phase shows the error text for the returned
                // code and returns the form to idle.
                if (!bResult)
                {
                    MessageBox.Show(PublicClass.GetoErrorCodeInfor(err));
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                    this.button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");

                    sliderstatusThreadIsRun = false;
                    this.button_reset.Enabled = true;
                    if (0 == testType)
                    {
                        this.textBox_scale.Enabled = true;
                    }
                    else if (1 == testType)
                    {
                        this.tb_scale_wheel.Enabled = true;
                    }
                    OperateLabelControl(true);
                    }));
                    return;
                }
                // The channel order comes from the visible Channel boxes in list order, and count
                // is recounted from them. Each Mark is split on 'K' and the part after it is
                // parsed, so a Mark such as "TK12" sends 12.
                byte[] channelsArray = new byte[count];
                if (channelLst.Count > 0)
                {
                    count = 0;
                    foreach (Channel ch in channelLst)
                    {
                        if (ch.Visible)
                        {
                            string tmpString = ch.Mark;
                            string[] tmp = tmpString.Split('K');
                            channelsArray[count] = (byte)Convert.ToInt32(tmp[1]);
                            count++;
                        }
                    }
                }
                if (this.testType == 0)
                {
                    // The progress bar runs from 0 to the scale and steps by perScale. The scale
                    // is sent as one byte, so the cast keeps only its low 8 bits; 300 would go out
                    // as 44.
                    perScale = Convert.ToInt32(ScaleSet) / count;
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                    this.progressBar1.Maximum = Convert.ToInt32(ScaleSet);
                    this.progressBar1.Step = perScale;
                    }));
                    bResult = PublicClass.cmd_slider_scale_Set(testType, channelsArray, (byte)count, (byte)Convert.ToInt32(ScaleSet), out data, out err, out errString);
                }
                else
                    bResult = PublicClass.cmd_slider_scale_Set(testType, channelsArray, (byte)count, (byte)Convert.ToInt32(ScaleSet), out data, out err, out errString);
                // A missing reply or a failed command shows the error for the returned code and
                // ends the run.
                if (data == null || !bResult)
                {
                    MessageBox.Show(PublicClass.GetoErrorCodeInfor(err));
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                    this.button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");

                    sliderstatusThreadIsRun = false;
                    this.button_reset.Enabled = true;
                    if (0 == testType)
                    {
                        this.textBox_scale.Enabled = true;
                    }
                    else if (1 == testType)
                    {
                        this.tb_scale_wheel.Enabled = true;
                    }
                    OperateLabelControl(true);
                    }));
                    return;
                }
                else
                {
                    // The polling loop checks the run flag on every pass, so a stop from the UI
                    // ends it within one pass.
                    while (true)
                    {
                        if (!sliderstatusThreadIsRun)
                        {

                            this.Invoke(new MethodInvoker(delegate ()
                            {
                            this.button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");
                            OperateLabelControl(true);
                            this.button_reset.Enabled = true;
                            if (0 == testType)
                            {
                                this.textBox_scale.Enabled = true;
                            }
                            else if (1 == testType)
                            {
                                this.tb_scale_wheel.Enabled = true;
                            }
                            }));
                            break;

                        }
                        else
                        {
                            // The first read is made at once. After that, a read happens only once
                            // the elapsed-time check reaches 50 ms, and the loop sleeps 10 ms
                            // between checks.
                            if (bFirst)
                            {
                                bResult = PublicClass.cmd_slider_keystatus_read(testType, out data, out err, out errString);
                                bFirst = false;

                            }
                            else
                            {

                                ts = DateTime.Now - Timing;
                                if (ts.Milliseconds >= 50)
                                {

                                    bResult =  PublicClass.cmd_slider_keystatus_read(testType, out data, out err, out errString);
                                    Timing = DateTime.Now;
                                    Thread.Sleep(10);
                                }
                                else
                                {
                                     Thread.Sleep(10);
                                    continue;
                                }
                            }
                            // Reply byte 4 is the current position and byte 5 is the end value in
                            // slider mode.
                            if (bResult && data != null)
                            {
                                if (0 == testType)
                                {
                                    curScale = data[4];
                                    endScale = data[5];
                                    SalvejitterIndexVal = data[6];
                                    // The display is updated only when the position changes, which
                                    // limits the cross-thread calls.
                                    if (lastCount != curScale)
                                    {
                                        // 进度显示交给界面线程更新（Mono下在读取线程中改变标签大小会使程序崩溃）
                                        this.Invoke(new MethodInvoker(delegate ()
                                        {
                                        this.label_progress.Text = curScale + "/" + endScale;
                                        // A position beyond the end value is reported in a message
                                        // instead of being put on the progress bar.
                                        if (curScale <= endScale)
                                        {
                                            this.progressBar1.Value = curScale;
                                        }
                                        else
                                        {
                                            MessageBox.Show( "下位机数据异常：当前值【" + curScale + "】,总值【"+ endScale+"】");
                                        }
                                        }));
                                        Application.DoEvents();
                                        lastCount = curScale;
                                    }
                                }
                                else
                                {
                                    // In wheel mode only byte 4, the position, is used.
                                    curScale = data[4];
                               
                                    if (lastCount != curScale)
                                    {

                                        this.Invoke(new MethodInvoker(delegate ()
                                        {
                                        // The wheel is drawn as a gray disc with a 2-degree red
                                        // wedge at curScale * 360 / scale. Example: a scale of 24
                                        // and a position of 6 give 90. GDI+ angles run clockwise
                                        // from the x-axis, so the clockwise branch starts the
                                        // wedge at +90 and this branch starts it at -90.
                                        if (this.bWheelDirection)//逆时针
                                        {
                                            this.pictureBox2.Text = curScale.ToString();
                                            g = this.pictureBox2.CreateGraphics();
                                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                                            g.Clear(Color.Gray);

                                            Pen pen1 = new Pen(new SolidBrush(Color.Red), 2);
                                            int curVat = curScale * 360 / Convert.ToInt32(this.tb_scale_wheel.Text);

                                            Font font = new Font("宋体", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

                                            g.FillPie(new SolidBrush(Color.Red), pictureBox2.ClientRectangle, -1 * curVat, 2);
                                            g.DrawString(curScale.ToString(), font, new SolidBrush(Color.Blue), new System.Drawing.Point(
                                                                   this.pictureBox2.ClientRectangle.X + pictureBox2.ClientRectangle.Width / 2,
                                                                   this.pictureBox2.ClientRectangle.Y + pictureBox2.ClientRectangle.Height / 2));
                                            Pen pen = new Pen(new SolidBrush(Color.Black), 2);
                                            g.DrawEllipse(pen, pictureBox2.ClientRectangle);

                                        }
                                        else//顺时针
                                        {
                                            this.pictureBox2.Text = curScale.ToString();
                                            g = this.pictureBox2.CreateGraphics();
                                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                            
                                            g.Clear(Color.Gray);

                                            Pen pen1 = new Pen(new SolidBrush(Color.Red), 2);
                                            int curVat = curScale*360 / Convert.ToInt32(this.tb_scale_wheel.Text);
                                            
                                            Font font = new Font("宋体", 9, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

                                            // The same drawing as the anticlockwise branch, but
                                            // with a positive start angle, so the marker moves
                                            // clockwise as the position grows.
                                            g.FillPie(new SolidBrush(Color.Red), pictureBox2.ClientRectangle, curVat, 2);
                                            g.DrawString(curScale.ToString(), font, new SolidBrush(Color.Blue), new System.Drawing.Point(
                                                                   this.pictureBox2.ClientRectangle.X + pictureBox2.ClientRectangle.Width / 2,
                                                                   this.pictureBox2.ClientRectangle.Y + pictureBox2.ClientRectangle.Height / 2));
                                            Pen pen = new Pen(new SolidBrush(Color.Black), 2);
                                            g.DrawEllipse(pen, pictureBox2.ClientRectangle);
                                        }
                                        }));
                                        Application.DoEvents();
                                        lastCount = curScale;
                                    }
                                }
                            }
                            else
                            {
                              
                                // A failed or empty read ends the run: a message is shown, the
                                // idle state is restored and the loop exits.
                                MessageBox.Show(PublicClass.GetLanguageInfor("Slider_Order"));
                                this.Invoke(new MethodInvoker(delegate ()
                                {
                                this.button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");

                                this.sliderstatusThreadIsRun = false;
                                this.button_reset.Enabled = true;
                                if (0 == testType)
                                {
                                    this.textBox_scale.Enabled = true;
                                }
                                else if (1 == testType)
                                {
                                    tb_scale_wheel.Enabled = true;
                                }
                                OperateLabelControl(true);
                                }));
                                break;
                            }
                            // A 10 ms pause between passes, so the loop does not spin while it
                            // waits for the next read time.
                            Thread.Sleep(10);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 测试菜单（bTested）的线程：不发送按键阈值，直接发送通道顺序和刻度，然后读取滑条位置。
        /// 测试菜单只打开滑条测试，读到的位置显示在进度条上。
        /// </summary>
        private void ScaleStatusRunningTest()
        {
            // bResult starts false, so if the flag is already clear or no channel is visible, the
            // loop is skipped and only the idle restore runs.
            byte[] data = null;
            bool bResult = false;
            int err = -1;
            string errString = "";
            DateTime Timing = DateTime.Now;
            string ScaleSet = "";
            this.Invoke(new MethodInvoker(delegate ()
            {
            if (0 == testType)
                ScaleSet = this.textBox_scale.Text;
            else
                ScaleSet = this.tb_scale_wheel.Text;
            }));
            int curScale = 0;//当前值
            int endScale = 0;
            int lastCount = 0;
            int count = 0;
            // Channel order as in ScaleStatusRunning: the visible boxes in channelLst order, each
            // sending the number after the 'K' of its Mark.
            foreach (Channel ch in channelLst)
            {
                if (ch.Visible)
                    count++;
            }
            byte[] channelsArray = new byte[count];
            count = 0;
            foreach (Channel ch in channelLst)
            {
                if (ch.Visible)
                {
                    string[] tmp = ch.Mark.Split('K');
                    channelsArray[count] = (byte)Convert.ToInt32(tmp[1]);
                    count++;
                }
            }
            // The scale is sent only if the run has not been stopped while the channel order was
            // being built.
            if (sliderstatusThreadIsRun)
            {
                if (count <= 0)
                {
                    MessageBox.Show(PublicClass.GetLanguageInfor("Slider_Order"));
                }
                else
                {
                    if (0 == testType)
                    {
                        this.Invoke(new MethodInvoker(delegate ()
                        {
                        this.progressBar1.Maximum = Convert.ToInt32(ScaleSet);
                        // The bar's maximum is the scale and its step is the scale divided by the
                        // channel count; with 100 and 4, the step is 25.
                        this.progressBar1.Step = Convert.ToInt32(ScaleSet) / count;
                        }));
                    }
                    bResult = PublicClass.cmd_slider_scale_Set(testType, channelsArray, (byte)count, (byte)Convert.ToInt32(ScaleSet), out data, out err, out errString);
                    if (data == null || !bResult)
                    {
                        MessageBox.Show(PublicClass.GetoErrorCodeInfor(err));
                        // Forcing bResult to false keeps the polling loop from starting after a
                        // failed setup.
                        bResult = false;
                    }
                }
            }
            // 每50ms读取一次位置，直到停止或读取失败
            while (bResult && sliderstatusThreadIsRun)
            {
                if ((DateTime.Now - Timing).TotalMilliseconds < 50)
                {
                    Thread.Sleep(10);
                    continue;
                }
                bResult = PublicClass.cmd_slider_keystatus_read(testType, out data, out err, out errString);
                Timing = DateTime.Now;
                if (!bResult || data == null)
                {
                    MessageBox.Show(PublicClass.GetLanguageInfor("Slider_Order"));
                    break;
                }
                // Byte 4 is the position and byte 5 the end value, as in ScaleStatusRunning.
                curScale = data[4];
                endScale = data[5];
                if (lastCount != curScale)
                {
                    // 与ScaleStatusRunning相同，进度显示交给界面线程更新
                    this.Invoke(new MethodInvoker(delegate ()
                    {
                        this.label_progress.Text = curScale + "/" + endScale;
                        // The value is set only if it lies within both the device's end value and
                        // the bar's maximum, because ProgressBar.Value rejects values above
                        // Maximum.
                        if (curScale <= endScale && curScale <= this.progressBar1.Maximum)
                            this.progressBar1.Value = curScale;
                    }));
                    Application.DoEvents();
                    lastCount = curScale;
                }
                Thread.Sleep(10);
            }
            // 恢复空闲状态
            this.Invoke(new MethodInvoker(delegate ()
            {
            // This restore runs on every exit path: a normal stop, a read failure, a setup
            // failure, or a loop that never started.
            this.button_StartOrStop.Text = PublicClass.GetLanguageInfor("wave_btn_startstop1");
            sliderstatusThreadIsRun = false;
            this.button_reset.Enabled = true;
            if (0 == testType)
            {
                this.textBox_scale.Enabled = true;
            }
            else if (1 == testType)
            {
                this.tb_scale_wheel.Enabled = true;
            }
            OperateLabelControl(true);
            }));
        }
        private void SliderTestForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosing already refuses to close while the flag is set, so it is normally clear
            // here; clearing it again makes any loop still running stop.
            sliderstatusThreadIsRun = false;
        }
        private void OperateLabelControl(bool bEnable)
        {
            // false disables every pin label. true enables only the labels whose Tag equals the TK
            // of a selectable pin, so labels of unmapped pins stay disabled after a run, even
            // though DrawPins left them enabled.
            if (this.labelList.Count > 0)
            {
                foreach (System.Windows.Forms.Label cb in this.labelList)
                {
                    if (bEnable)
                    {
                        foreach (PINToTKChannel tmp in this.PinToChannelLst)
                        {
                            if (tmp.bIsCanSelected)
                            {
                                if (cb.Tag != null)
                                {
                                    if (cb.Tag.Equals(tmp.TK))
                                    {
                                        cb.Enabled = true;
                                        break;
                                    }
                                }
                            }
                        }
                          
                    }
                    else
                    {
                        cb.Enabled = false;
                    }
                }
            }


        }

        private void button_reset_Click(object sender, EventArgs e)
        {
            // Each label whose Tag matches a selected pin's TK loses its highlight, and that pin
            // is deselected.
            for (int j = 0; j < PinToChannelLst.Count; j++)
            {
                if (PinToChannelLst.ElementAt<PINToTKChannel>(j).bSelected)
                {
                    foreach(Label lab in labelList)
                    {
                        if (lab.Tag == PinToChannelLst.ElementAt<PINToTKChannel>(j).TK)
                        {
                            lab.BackColor = Color.Transparent;
                            PinToChannelLst.ElementAt<PINToTKChannel>(j).bSelected = false;
                        }
                    }
                }
            }
            // All Channel boxes are removed from the group box and the list is emptied, so the
            // next selection starts again at slot 0. Removing boxes from Controls while iterating
            // channelLst is allowed, because channelLst itself is only cleared after the loop.
            if (channelLst != null && channelLst.Count > 0)
            {
                foreach (Channel ch in channelLst)
                {
                    groupBox_channelorder.Controls.Remove(ch);
                }
                channelLst.Clear();
            }
            iCount = 0;
        }

        private void SliderTestForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            

            // Closing is cancelled while a run is active; the user must stop it first.
            if (sliderstatusThreadIsRun)
            {
                e.Cancel = true;
                MessageBox.Show(PublicClass.GetLanguageInfor("CloseWnd_Error"));
                
            }
        }

        private void pictureBox1_MouseHover(object sender, EventArgs e)
        {
            // Shows the localized pin description as a tooltip on the form; leaving the picture
            // box hides it.
            pinTips.Show(PublicClass.GetLanguageInfor("TK_Pin_Description"), this, Location.X, Location.Y);
        }

        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            pinTips.Hide(this);
            
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        #region 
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
            // components owns timer1, which was created with this container, so disposing it also
            // disposes the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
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
        private GroupBox groupBox1;
        private TextBox textBox_scale;
        private Label label_Scale;
        private PictureBox pictureBox1;
        private Label label3;
        private GroupBox groupBox_channelorder;
        private Button button_StartOrStop;
        private GroupBox groupBox2;
        private Label label1;
        /// <summary>
        /// The slider progress display; the workers set its Maximum to the scale and its Value to
        /// the polled position.
        /// </summary>
        private ProgressBar progressBar1;
        private Label label_progress;
        private GroupBox groupBox_sliderstatus;
        private Button button_reset;
        private GroupBox groupBox_wheel;
        private System.Windows.Forms.Timer timer1;
        private Label label_orderset;
        private TextBox tb_scale_wheel;
        /// <summary>
        /// The wheel drawing surface; the worker draws on it directly through CreateGraphics each
        /// time the position changes.
        /// </summary>
        private PictureBox pictureBox2;

        #endregion
        #endregion
    }
}
